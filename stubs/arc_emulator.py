#!/usr/bin/env python3
"""Stand-in for an ARC/AMB lap decoder on a serial port.

Opens a pseudo-terminal and prints the path of its serial side (put it in ArcConfig1.ComPort; the
program needs stubs/ptymodem on LD_PRELOAD to open it). It answers the ARC init frame (a space, 32
slot values in hex and their byte sum) with 0x06 when the sum is right, prints each command the
program sends, and sends one pass line, '@' + slot + MMMMSSCC + hits, for each line "slot seconds
[hits]" read from its input.
"""
import os
import pty
import sys
import threading
import tty

master, slave = pty.openpty()
tty.setraw(slave)
print(os.ttyname(slave), flush=True)


def serve():
    buf = b""
    while True:
        buf += os.read(master, 256)
        while buf:
            if buf[:1] == b" ":
                if len(buf) < 67:
                    break
                frame, buf = buf[:67].decode("ascii"), buf[67:]
                values = [int(frame[1 + 2 * i:3 + 2 * i], 16) for i in range(32)]
                ok = sum(values) & 0xFF == int(frame[65:67], 16)
                os.write(master, b"\x06" if ok else b"\x15")
                print("init", frame, "ok" if ok else "bad sum", flush=True)
            elif b"\n" in buf:
                line, buf = buf.split(b"\n", 1)
                print("command", line.strip(b"\x01\r").decode("ascii", "replace"), flush=True)
            else:
                break


threading.Thread(target=serve, daemon=True).start()
for line in sys.stdin:
    fields = line.split()
    if len(fields) < 2:
        continue
    hits = int(fields[2]) if len(fields) > 2 else 1
    minutes, cs = divmod(round(float(fields[1]) * 100), 6000)
    seconds, cs = divmod(cs, 100)
    os.write(master, b"@%02d%04d%02d%02d%02d\r\n" % (int(fields[0]), minutes, seconds, cs, hits))
