#!/usr/bin/env python3
"""Stand-in for an ultraDMX USB-to-DMX widget (a device, not rebuilt here).

It opens a pseudo-terminal, links its slave at PATH (default /dev/ttyUSB0) and speaks the
Dormerel framing (0x7E label lenLSB lenMSB data... 0xE7) with the label numbers of
src/DormerelEnums.cs. It holds the widget's state and answers from it, and prints one line
for each request it handles. Standard library only.

  python3 stubs/ultradmx_widget.py [PATH] [--type N] [--firmware MAJOR.MINOR] [--dmx-in FILE]
"""
import argparse
import os
import pty
import select
import signal
import sys
import time
import tty

REPROGRAM_FIRMWARE, GET_WIDGET_PARAMETERS, SET_WIDGET_PARAMETERS = 1, 3, 4
RECEIVED_DMX_PACKET, OUTPUT_ONLY_SEND_DMX = 5, 6
GET_SERIAL_NUMBER, GET_MANUFACTURER, GET_DEVICE_NAME = 10, 77, 78
GET_CELNZ, SET_CELNZ, SET_UID = 201, 202, 203


class Widget:
    def __init__(self, device_type, firmware):
        self.device_type = device_type
        self.firmware_major, self.firmware_minor = (int(x) for x in firmware.split("."))
        self.device_name = "ultraDMX Pro"
        self.esta, self.manufacturer = 0x6A6B, "DMXking.com"
        self.serial = bytes.fromhex("12345678")
        self.break_time, self.mark_after_break, self.output_rate = 19, 4, 40
        self.user_config = bytearray(508)
        self.uid = bytes.fromhex("6A6B12345678")
        self.usb_retry_count = 10
        self.label3 = [4, 3]
        self.splitter_mode = self.rdm_mode = self.dmx_tx_speed = self.dmx_rx_speed = 0
        self.last_dmx = b""

    def celnz_length(self):
        """The reply length that the CELNZ reply reads and the set request writes."""
        new = self.firmware_major >= 1 and self.firmware_minor >= 2
        if self.device_type == 1 or self.device_type == 3:
            return 15 if new else 11
        if self.device_type == 2:
            return 15 if new else 12
        if self.device_type == 4:
            return 15 if new or self.firmware_major > 1 else 11
        return 9

    def celnz_fields(self):
        return (list(self.uid) + [self.usb_retry_count] + self.label3 + [self.splitter_mode]
                + [self.rdm_mode, self.dmx_tx_speed, self.dmx_rx_speed])

    def handle(self, label, data):
        """Returns the reply frame for a request, or None."""
        if label == GET_WIDGET_PARAMETERS:
            count = data[0] | data[1] << 8
            log(f"GetWidgetParameters user={count} -> break={self.break_time} mab={self.mark_after_break} rate={self.output_rate}")
            return frame(GET_WIDGET_PARAMETERS, bytes([self.label3[1], self.label3[0], self.break_time,
                                                        self.mark_after_break, self.output_rate])
                         + bytes(self.user_config[:count]))
        if label == SET_WIDGET_PARAMETERS:
            count = data[0] | data[1] << 8
            self.break_time, self.mark_after_break, self.output_rate = data[2], data[3], data[4]
            self.user_config[:count] = data[5:5 + count]
            log(f"SetWidgetParameters break={self.break_time} mab={self.mark_after_break} rate={self.output_rate} user={count}")
        elif label == GET_SERIAL_NUMBER:
            log(f"GetWidgetSerialNumber -> {self.serial.hex().upper()}")
            return frame(GET_SERIAL_NUMBER, self.serial[::-1])
        elif label == GET_MANUFACTURER:
            log(f"GetDeviceManufacturer -> {self.esta:04X} {self.manufacturer}")
            return frame(GET_MANUFACTURER, self.esta.to_bytes(2, "little") + self.manufacturer.encode("ascii"))
        elif label == GET_DEVICE_NAME:
            log(f"GetDeviceName -> type={self.device_type} {self.device_name}")
            return frame(GET_DEVICE_NAME, self.device_type.to_bytes(2, "little") + self.device_name.encode("ascii"))
        elif label == GET_CELNZ:
            fields = self.celnz_fields()[:self.celnz_length() - 2]
            log(f"GetCELNZParameters -> firmware={self.firmware_major}.{self.firmware_minor} " + describe(fields))
            return frame(GET_CELNZ, bytes([self.firmware_minor, self.firmware_major] + fields))
        elif label == SET_CELNZ:
            if checksum_ok(label, data):
                fields = list(data[:-2])
                self.uid, self.usb_retry_count = bytes(fields[0:6]), fields[6]
                if len(fields) >= 9:
                    self.label3 = fields[7:9]
                if len(fields) >= 10:
                    self.splitter_mode = fields[9]
                if len(fields) >= 13:
                    self.rdm_mode, self.dmx_tx_speed, self.dmx_rx_speed = fields[10:13]
                log(f"SetCELNZParameters length={len(data)} " + describe(fields))
        elif label == SET_UID:
            if checksum_ok(label, data):
                self.uid = bytes(data[6:12])
                log(f"SetSolnoNexUID uid={self.uid.hex(' ').upper()}")
        elif label == OUTPUT_ONLY_SEND_DMX:
            self.last_dmx = bytes(data[1:])
            log(f"OutputOnlySendDMXPacket start={data[0]} channels={len(self.last_dmx)} "
                + " ".join(str(b) for b in self.last_dmx))
        else:
            log(f"ignored label={label} length={len(data)}")
        return None


def describe(fields):
    names = ["usb_retry", "label3_major", "label3_minor", "splitter", "rdm", "tx_speed", "rx_speed"]
    return f"uid={bytes(fields[:6]).hex(' ').upper()} " + " ".join(f"{n}={v}" for n, v in zip(names, fields[6:]))


def checksum_ok(label, data):
    body = bytes([label, len(data) & 0xFF, len(data) >> 8]) + bytes(data[:-2])
    if (sum(body) & 0xFFFF) == (data[-2] | data[-1] << 8):
        return True
    log(f"label={label} checksum error, ignored")
    return False


def frame(label, data):
    return bytes([0x7E, label, len(data) & 0xFF, len(data) >> 8]) + data + b"\xE7"


def log(text):
    print(text, flush=True)


def dmx_in_frame(path):
    """A ReceivedDMXPacket frame from the file's channel values, or None while the file is absent."""
    try:
        with open(path) as f:
            values = bytes(int(v) & 0xFF for v in f.read().split())
    except (OSError, ValueError):
        return None
    return frame(RECEIVED_DMX_PACKET, b"\x00\x00" + values)


def send(fd, data, drop=False):
    """Writes all of data; a frame that may be dropped is dropped while the line is full."""
    while data:
        try:
            data = data[os.write(fd, data):]
        except BlockingIOError:
            if drop:
                return
            select.select([], [fd], [], 0.1)
        drop = False


def main():
    parser = argparse.ArgumentParser(description="Stand-in for an ultraDMX widget on a pseudo-terminal.")
    parser.add_argument("path", nargs="?", default="/dev/ttyUSB0")
    parser.add_argument("--type", type=int, default=4, help="device type of the GetDeviceName reply")
    parser.add_argument("--firmware", default="2.1", help="firmware version MAJOR.MINOR")
    parser.add_argument("--dmx-in", help="while this file exists, its channel values are received DMX")
    args = parser.parse_args()

    widget = Widget(args.type, args.firmware)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    master, slave = pty.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.lexists(args.path):
        os.remove(args.path)
    os.symlink(os.ttyname(slave), args.path)
    log(f"widget on {args.path} ({os.ttyname(slave)}) type={args.type} firmware={args.firmware}")

    buffer = bytearray()
    bootloader = None  # the page count while in the bootloader
    last_data = next_dmx = time.monotonic()
    try:
        while True:
            readable, _, _ = select.select([master], [], [], 0.01)
            now = time.monotonic()
            if readable:
                try:
                    buffer += os.read(master, 4096)
                    last_data = now
                except (BlockingIOError, OSError):
                    pass
            if bootloader is not None:
                while len(buffer) >= 2 and len(buffer) >= 2 + (buffer[0] << 8 | buffer[1]):
                    size = buffer[0] << 8 | buffer[1]
                    del buffer[:2 + size]
                    bootloader += 1
                    log(f"bootloader page {bootloader} size={size} -> 0x11")
                    send(master, b"\x11")
                # a second without data ends it; the program waits a second before its first page
                if now - last_data > (1.0 if bootloader else 3.0):
                    log(f"bootloader left after {bootloader} pages")
                    bootloader = None
                    buffer.clear()
                continue
            while buffer:
                if buffer[0] != 0x7E:
                    del buffer[0]
                    continue
                if len(buffer) < 4:
                    break
                length = buffer[2] | buffer[3] << 8
                if len(buffer) < length + 5:
                    break
                if buffer[length + 4] != 0xE7:
                    del buffer[0]
                    continue
                label, data = buffer[1], bytes(buffer[4:4 + length])
                del buffer[:length + 5]
                if label == REPROGRAM_FIRMWARE:
                    log("ReprogramFirmware -> bootloader")
                    bootloader = 0
                    buffer.clear()
                    break
                reply = widget.handle(label, data)
                if reply:
                    send(master, reply)
            if args.dmx_in and now >= next_dmx:
                next_dmx = now + 0.05
                dmx = dmx_in_frame(args.dmx_in)
                if dmx:
                    send(master, dmx, drop=True)
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.islink(args.path):
            os.remove(args.path)


if __name__ == "__main__":
    main()
