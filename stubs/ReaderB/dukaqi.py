#!/usr/bin/env python3
"""Stand-in for a UHF (EPC Gen2) card reader, the device that the reader SDK stand-in
stubs/ReaderB/StaticClassReaderB.cs talks to. It answers on a loopback TCP port (a network reader)
or on one end of a socat pty pair (a serial reader), and holds at most one tag in its field; the
tag lives in a small JSON file, so a command presents it, and writes change what it holds.

    python3 dukaqi.py tcp 6000 [ADR] [TAGFILE]        network reader on 127.0.0.1:6000
    python3 dukaqi.py pty /tmp/ttyDuka1 [ADR] [TAGFILE]  serial reader on a pty end
    python3 dukaqi.py tag E2000017 [TAGFILE]          present a tag with this EPC (passwords 00000000)
    python3 dukaqi.py notag [TAGFILE]                 take the tag out of the field

ADR is the reader address in hex (default 00); TAGFILE defaults to /tmp/dukaqi-biaoqian.json.
The SDK stand-in's serial auto-open looks for serial readers at /tmp/ttyDuka*.

Line protocol (hex fields): request "AA CMD args", reply "AA SS [data...]"; AA is the reader
address (FF reaches any reader), SS the SDK status (00 done, 01 tags found, FB no tag, FC tag error
with the tag's error code as data, 05 wrong access password, 09/0A kill password wrong/all zero,
0C access password all zero, 0D already read-protected). Commands:
    INFO                           -> own address
    INV tidflag adrtid lentid      -> EPCs (or TID words when tidflag is 01)
    READ epc mem ptr num pwd       -> data words; mem 0 reserved, 1 EPC, 2 TID, 3 user
    WRITE epc mem ptr data pwd     WEPC newepc pwd     ERASE epc mem ptr count pwd
    LOCK epc bank(1 reserved,2 EPC,4 user) protect(0 unlock,2 lock) pwd
    RPROT epc pwd                  KILL epc killpwd
"""
import json
import os
import socketserver
import sys

TAGFILE = "/tmp/dukaqi-biaoqian.json"
BANKS = {0: "baoliu", 1: "epc", 2: "tid", 3: "yonghu"}
LOCKBANK = {1: 0, 2: 1, 4: 3}


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) if crc & 0x8000 else crc << 1
            crc &= 0xFFFF
    return crc ^ 0xFFFF


def epcbank(epc):
    body = (len(epc) // 4 << 11).to_bytes(2, "big") + bytes.fromhex(epc)
    return crc16(body).to_bytes(2, "big").hex().upper() + body.hex().upper()


def xinbiaoqian(epc):
    return {"baoliu": "0" * 16, "epc": epcbank(epc), "tid": "E2003412013C" + epc[-8:].rjust(12, "0"),
            "yonghu": "0" * 128, "suo": [], "dubaohu": False}


def dangqianepc(tag):
    bank = bytes.fromhex(tag["epc"])
    words = bank[2] >> 3
    return bank[4:4 + words * 2].hex().upper()


def du(tagfile):
    try:
        with open(tagfile) as f:
            return json.load(f)
    except (OSError, ValueError):
        return None


def xie(tagfile, tag):
    with open(tagfile + ".tmp", "w") as f:
        json.dump(tag, f)
    os.replace(tagfile + ".tmp", tagfile)


def mimacuo(tag, pwd):
    """Status for a password-guarded operation: the tag's access password is the reserved bank's
    words 2-3; an all-zero password on the tag lets anything through."""
    mima = tag["baoliu"][8:16]
    if int(mima, 16) != 0 and pwd.upper() != mima:
        return "05"
    return None


def zhixing(tagfile, cmd, args):
    if cmd == "INFO":
        return "00", []
    tag = du(tagfile)
    if cmd == "INV":
        if tag is None or tag["dubaohu"]:
            return "FB", []
        if args[0] == "01":
            ptr, n = int(args[1], 16), int(args[2], 16)
            return "01", [tag["tid"][ptr * 4:(ptr + n) * 4]]
        return "01", [dangqianepc(tag)]
    if tag is None or tag["dubaohu"] or (cmd != "WEPC" and args[0].upper() != dangqianepc(tag)):
        return "FB", []
    if cmd == "READ":
        bank, ptr, n = BANKS[int(args[1], 16)], int(args[2], 16), int(args[3], 16)
        cuo = mimacuo(tag, args[4]) if bank == "baoliu" else None
        if cuo:
            return cuo, []
        if (ptr + n) * 4 > len(tag[bank]):
            return "FC", ["03"]
        return "00", [tag[bank][ptr * 4:(ptr + n) * 4]]
    if cmd in ("WRITE", "ERASE", "WEPC"):
        if cmd == "WEPC":
            bank, ptr, data, pwd = "epc", 1, None, args[1]
        else:
            bank, ptr, pwd = BANKS[int(args[1], 16)], int(args[2], 16), args[4]
            data = args[3] if cmd == "WRITE" else "0000" * int(args[3], 16)
        cuo = mimacuo(tag, pwd)
        if cuo:
            return cuo, []
        suo = [b for b in tag["suo"] if BANKS[b] == bank]
        if bank == "tid" or (suo and int(tag["baoliu"][8:16], 16) == 0):
            return "FC", ["04"]
        if cmd == "WEPC":
            tag["epc"] = epcbank(args[0].upper())
        else:
            neirong = tag[bank]
            if (ptr * 4 + len(data)) > len(neirong):
                return "FC", ["03"]
            tag[bank] = neirong[:ptr * 4] + data.upper() + neirong[ptr * 4 + len(data):]
        xie(tagfile, tag)
        return "00", []
    if cmd in ("LOCK", "RPROT"):
        pwd = args[3] if cmd == "LOCK" else args[1]
        if int(pwd, 16) == 0:
            return "0C", []
        cuo = mimacuo(tag, pwd)
        if cuo or int(tag["baoliu"][8:16], 16) == 0:
            return "05", []
        if cmd == "RPROT":
            tag["dubaohu"] = True
        else:
            bank = LOCKBANK.get(int(args[1], 16), 0)
            tag["suo"] = [b for b in tag["suo"] if b != bank] + ([bank] if args[2] != "00" else [])
        xie(tagfile, tag)
        return "00", []
    if cmd == "KILL":
        if int(args[1], 16) == 0:
            return "0A", []
        if args[1].upper() != tag["baoliu"][0:8]:
            return "09", []
        os.remove(tagfile)
        return "00", []
    return "FE", []


def huida(adr, tagfile, line):
    parts = line.split()
    if len(parts) < 2 or (parts[0].upper() != "FF" and int(parts[0], 16) != adr):
        return None
    try:
        status, data = zhixing(tagfile, parts[1].upper(), parts[2:])
    except (IndexError, ValueError, KeyError):
        status, data = "FF", []
    return " ".join(["%02X" % adr, status] + data) + "\n"


def tcp(port, adr, tagfile):
    class Chuli(socketserver.StreamRequestHandler):
        def handle(self):
            for line in self.rfile:
                reply = huida(adr, tagfile, line.decode("ascii", "replace"))
                if reply:
                    self.wfile.write(reply.encode("ascii"))
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    with socketserver.ThreadingTCPServer(("127.0.0.1", port), Chuli) as server:
        server.serve_forever()


def pty(path, adr, tagfile):
    fd = os.open(path, os.O_RDWR | os.O_NOCTTY)
    buf = b""
    while True:
        buf += os.read(fd, 256)
        while b"\n" in buf:
            line, buf = buf.split(b"\n", 1)
            reply = huida(adr, tagfile, line.decode("ascii", "replace"))
            if reply:
                os.write(fd, reply.encode("ascii"))


def main():
    a = sys.argv[1:]
    if a[:1] == ["tag"] and len(a) in (2, 3) and len(a[1]) % 4 == 0:
        xie(a[2] if len(a) == 3 else TAGFILE, xinbiaoqian(a[1].upper()))
        return 0
    if a[:1] == ["notag"] and len(a) in (1, 2):
        tagfile = a[1] if len(a) == 2 else TAGFILE
        if os.path.exists(tagfile):
            os.remove(tagfile)
        return 0
    if a[:1] in (["tcp"], ["pty"]) and len(a) in (2, 3, 4):
        adr = int(a[2], 16) if len(a) > 2 else 0
        tagfile = a[3] if len(a) > 3 else TAGFILE
        if a[0] == "tcp":
            tcp(int(a[1]), adr, tagfile)
        else:
            pty(a[1], adr, tagfile)
        return 0
    sys.stderr.write(__doc__)
    return 2


if __name__ == "__main__":
    sys.exit(main())
