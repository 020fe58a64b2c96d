#!/usr/bin/env python3
"""Stand-in for a KLM900 UHF tag reader on a serial port.

Opens a pseudo-terminal and prints the path of its serial side (put it in Klm900Config.ComPort and
turn UseKLM900 on; the program needs stubs/ptymodem on LD_PRELOAD to open it). It waits for the
settings line the program sends, "SET,channel,gain,ampgain,power", prints the settings, and only
then reads tags: for each line "tag time rssi" read from its input (time in hundredths of a second)
it sends one read, "tag,time,rssi".
"""
import os
import pty
import sys
import threading
import tty

master, slave = pty.openpty()
tty.setraw(slave)
print(os.ttyname(slave), flush=True)
configured = threading.Event()


def serve():
    buf = b""
    while True:
        buf += os.read(master, 256)
        while b"\n" in buf:
            line, buf = buf.split(b"\n", 1)
            fields = line.strip().decode("ascii", "replace").split(",")
            if fields[0] == "SET" and len(fields) == 5:
                channel, gain, ampgain, power = (int(f) for f in fields[1:])
                print("settings channel %d gain %d ampgain %d power %d" % (channel, gain, ampgain, power), flush=True)
                configured.set()
            else:
                print("unknown command", ",".join(fields), flush=True)


threading.Thread(target=serve, daemon=True).start()
for line in sys.stdin:
    fields = line.split()
    if len(fields) != 3:
        continue
    configured.wait()
    os.write(master, b"%s,%d,%d\r\n" % (fields[0].encode("ascii"), int(fields[1]), int(fields[2])))
