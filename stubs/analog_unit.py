#!/usr/bin/env python3
"""Stand-in for the four-channel analog input unit: a Modbus RTU slave on a serial line.

    python3 stubs/analog_unit.py PORT PINSFILE [STATEFILE]

PORT is the unit's end of a socat pty pair. PINSFILE holds the calibration jig's output byte as
a decimal line (the FTD2XX_NET stand-in writes it); a missing file means the input is shorted.
STATEFILE, when given, is where the save coils store the holding registers, and it is loaded at
start. The register map is the one in the project's design notes. Each channel has its own small
offset and gain error, so the readings depend on the jig, the 4-20 mA coil and the calibration
registers.
"""
import json
import os
import select
import struct
import sys

HOLDING = set(range(0, 18)) | set(range(19, 26)) | set(range(256, 280)) | {1000}
INPUTS = set(range(0, 88))
COILS = {0, 1, 7, 8, 9, 16, 17, 18}
FRAME_GAP = 0.02  # seconds of silence that end a request frame


def crc16(data):
    crc = 0xFFFF
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def with_crc(body):
    return body + struct.pack('<H', crc16(body))


class Unit:
    def __init__(self, pins, state=None):
        self.pins, self.state = pins, state
        self.hold = dict.fromkeys(HOLDING, 0)
        for base in (10, 264, 272):
            for ch in range(4):
                self.put(base + 2 * ch, '>f', 1.0)
        self.hold.update({19: 1, 20: 96, 1000: 0xFFFF})
        if state and os.path.exists(state):
            with open(state) as f:
                self.hold.update({int(k): v for k, v in json.load(f).items()})
        # A new address or bitrate takes effect at the next start, as after a save and power-up.
        self.address = self.hold[19]
        self.coil = dict.fromkeys(COILS, False)
        self.running, self.samples = False, 0
        self.clear()
        self.last = [[0.0] * 4 for _ in range(5)]

    def put(self, addr, fmt, value):
        self.hold[addr], self.hold[addr + 1] = struct.unpack('>HH', struct.pack(fmt, value))

    def get(self, addr, fmt):
        return struct.unpack(fmt, struct.pack('>HH', self.hold[addr], self.hold[addr + 1]))[0]

    def clear(self):
        self.n, self.sums, self.extremes = 0, [0.0] * 4, None

    def summary(self):
        """Average, max, min, abs max and abs min of the samples since the last start or reset."""
        if not self.n:
            return [[0.0] * 4 for _ in range(5)]
        return [[s / self.n for s in self.sums]] + self.extremes

    def reading(self):
        try:
            with open(self.pins) as f:
                pins = int(f.read().split()[0])
        except (OSError, ValueError, IndexError):
            pins = 1
        current = self.coil[18]
        if pins & 1:
            source, amps = 0.0, False
        elif pins & 2:
            source, amps = -10.0, False
        elif pins & 4:
            source, amps = 20.0, True
        else:
            source, amps = 10.0, False
        value = source if amps == current else 0.0
        out = []
        for ch in range(4):
            raw = value * 1000 * (1 + 0.015 * (ch + 1)) + 15 * (ch + 1)
            counts = raw + self.get(256 + 2 * ch, '>i')
            if self.coil[16]:
                out.append(counts)
                continue
            gain = self.get((272 if current else 264) + 2 * ch, '>f')
            out.append(counts / 1000 * gain * self.get(10 + 2 * ch, '>f') + self.get(2 + 2 * ch, '>f'))
        return out

    def sample(self):
        now = self.reading()
        mags = [abs(x) for x in now]
        self.n += 1
        self.sums = [s + x for s, x in zip(self.sums, now)]
        ex = self.extremes or [now, now, mags, mags]
        self.extremes = [list(map(max, ex[0], now)), list(map(min, ex[1], now)),
                         list(map(max, ex[2], mags)), list(map(min, ex[3], mags))]
        if self.running:
            self.samples += 1
            count = struct.unpack('>h', struct.pack('>H', self.hold[1000]))[0]
            if 0 < count <= self.samples:
                self.stop()
        return now

    def stop(self):
        self.last, self.running = self.summary(), False

    def save(self):
        if self.state:
            with open(self.state, 'w') as f:
                json.dump(self.hold, f)

    def write_coil(self, addr, on):
        self.coil[addr] = on
        if not on:
            return
        if addr == 0:
            self.clear()
            self.running, self.samples = True, 0
        elif addr == 1:
            self.stop()
        elif addr == 7:
            self.clear()
        elif addr in (8, 9):
            self.save()

    def execute(self, fn, body):
        """Returns the reply's data after the function code, or an exception code."""
        if fn not in (3, 4, 5, 16):
            return 1
        start, count = struct.unpack('>HH', body[:4])
        if fn == 5:
            if start not in COILS:
                return 2
            self.write_coil(start, count == 0xFF00)
            return body[:4]
        addrs = set(range(start, start + count))
        if not addrs <= (INPUTS if fn == 4 else HOLDING):
            return 2
        if fn == 16:
            values = struct.unpack('>%dH' % count, body[5:5 + 2 * count])
            self.hold.update(zip(range(start, start + count), values))
            return body[:4]
        if fn == 4:
            now = self.sample()
            blocks = [now] + self.summary() + self.last
            regs = struct.unpack('>88H', struct.pack('>44f', *[x for b in blocks for x in b]))
        else:
            regs = self.hold
        data = struct.pack('>%dH' % count, *[regs[a] for a in range(start, start + count)])
        return bytes([len(data)]) + data

    def handle(self, frame):
        if len(frame) < 4 or crc16(frame[:-2]) != struct.unpack('<H', frame[-2:])[0]:
            return None
        addr, fn = frame[0], frame[1]
        if addr not in (0, self.address):
            return None
        try:
            result = self.execute(fn, frame[2:-2])
        except (struct.error, KeyError):
            result = 3
        if addr == 0:
            return None
        if isinstance(result, int):
            return with_crc(bytes([addr, fn | 0x80, result]))
        return with_crc(bytes([addr, fn]) + result)


def main():
    unit = Unit(sys.argv[2], sys.argv[3] if len(sys.argv) > 3 else None)
    fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
    frame = b''
    while True:
        ready, _, _ = select.select([fd], [], [], FRAME_GAP if frame else None)
        if ready:
            frame += os.read(fd, 512)
            continue
        reply = unit.handle(frame)
        frame = b''
        if reply:
            os.write(fd, reply)


if __name__ == '__main__':
    main()
