#!/usr/bin/env python3
"""Stand-in for a weighbridge indicator on a serial line: writes its continuous output, 10 frames a
second, to a pty (one end of a socat pair), carrying the weight given on the command line.

    python3 yibiao.py /tmp/ttyV1 yaohua 12340
    python3 yibiao.py /tmp/ttyV1 toledo -12340

Models (the frames are what Tongxunshezhi.work()/work2() parse for them):
  yaohua  耀华XK3190A12E A27E系列: ASCII lines "ST" sign ' ' six weight characters "kg" CR LF;
          the decoder takes LF as the frame start, then sign = third byte ('-' negative),
          weight = bytes 5..10.
  toledo  托利多 continuous output (常州托利多XK3124 ind245 / 杭州科利系列XK3110): STX, status
          words SWA SWB SWC, six weight digits, six tare digits, CR, checksum; SWB bit 1 = negative.
"""
import os
import sys
import time


def yaohua(weight):
    sign = b"-" if weight < 0 else b"+"
    return b"ST" + sign + b" " + b"%06d" % abs(weight) + b"kg\r\n"


def toledo(weight):
    swa = 0x20 | 0x08 | 0x02
    swb = 0x20 | 0x10 | (0x02 if weight < 0 else 0)
    swc = 0x20
    body = bytes([0x02, swa, swb, swc]) + b"%06d" % abs(weight) + b"000000" + b"\r"
    checksum = (-sum(body)) & 0x7F
    return body + bytes([checksum])


MODELS = {"yaohua": yaohua, "toledo": toledo}


def main():
    if len(sys.argv) != 4 or sys.argv[2] not in MODELS:
        sys.stderr.write("usage: yibiao.py PTY {yaohua|toledo} WEIGHT\n")
        return 2
    frame = MODELS[sys.argv[2]](int(sys.argv[3]))
    fd = os.open(sys.argv[1], os.O_WRONLY | os.O_NOCTTY)
    try:
        while True:
            os.write(fd, frame)
            time.sleep(0.1)
    finally:
        os.close(fd)


if __name__ == "__main__":
    sys.exit(main())
