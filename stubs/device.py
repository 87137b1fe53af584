#!/usr/bin/env python3
"""Stand-in for the RGB LED display controller, not part of the program: a pseudo-terminal
linked at a serial port path (default /dev/ttyUSB9) that answers as the device does.

Each burst of bytes (ended by about 30 ms of silence) is one message: text starting with "AT"
is a command, answered 'E'; the two bytes FA 00 ask for the panel, answered 2 (an RGB device),
width and height as two bytes each, then 'E'; any other bytes (pages, LED colours) are answered
'E'. One line per message goes to stdout.
Usage: device.py [--port PATH] [--width N] [--height N]
"""
import argparse, os, pty, select, signal, sys, tty

ACK = b'E'


def answer(msg, width, height):
    """The line to print and the bytes to send back for one message."""
    if msg.startswith(b'AT'):
        return 'AT ' + msg.decode('ascii', 'replace'), ACK
    if msg == b'\xfa\x00':
        return 'RES %d x %d' % (width, height), bytes([2, width >> 8, width & 0xFF, height >> 8, height & 0xFF]) + ACK
    return 'BIN %d bytes %s' % (len(msg), msg[:32].hex().upper()), ACK


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('--port', default='/dev/ttyUSB9')
    ap.add_argument('--width', type=int, default=64)
    ap.add_argument('--height', type=int, default=32)
    args = ap.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    print('READY %s -> %s' % (args.port, os.ttyname(slave)), flush=True)
    try:
        buf = b''
        while True:
            ready, _, _ = select.select([master], [], [], 0.03 if buf else None)
            if ready:
                buf += os.read(master, 65536)
                continue
            line, reply = answer(buf, args.width, args.height)
            buf = b''
            print(line, flush=True)
            os.write(master, reply)
    finally:
        os.remove(args.port)


if __name__ == '__main__':
    main()
