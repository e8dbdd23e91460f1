#!/usr/bin/env python3
"""Stand-in for the 11-85SE PSD unit, which we cannot have here.

It opens a pseudo-terminal, links its port at the path given (default /dev/ttyUSB-PSD, a name
Mono's port list shows) and answers the unit's serial protocol, each reply ending in CR. Like a
unit it keeps what is written: a write stores the value and answers OK, a read answers what is
stored. An unknown command answers "Syntax Error", a malformed value "ERROR". Each line it
receives is printed as "RX <line>". It runs until it is stopped.

    python3 psd_device.py [PORT] [--serial "11-85-0000SE V1.30"] [--limits 427.0000,475.0000]
"""
import argparse
import os
import re
import signal
import sys
import tty

PAGER = r"(?:CA|CN|ca|cn)\d{7} \d .*"
# Command -> (pattern of a written value, value held before any write).
SETTINGS = {
    "PSD_INPUT_DEBOUNCE": (r"\d+", "50"),
    "PSD_INV_TX": (r"[01]", "0"),
    "PSD_DELAY_RETRY": (r"\d+", "5"),
    "PSD_F": (r"(\d+,\d{4}),", "44000000,1250"),
    "PSD_SENT_RESPONSE": (r".+", "0"),
    "PSD_LOW_BATT_MSG": (r"[0-8]", "0"),
    "PSD_WDOG_FREQ": (r"\d+", "0"),
    "PSD_WDOG_MESSAGE": (PAGER, "CN1234567 1 "),
}
# An action: its number, then enabled, watchdog, count, 1, rapid, held and the pager part.
INPUT = r"([1-8]),([01],[01],\d,\d,[01],[01]," + PAGER + ")"


class Unit:
    def __init__(self, serial, limits):
        self.serial = serial
        self.limits = limits
        self.values = {cmd: default for cmd, (_, default) in SETTINGS.items()}
        self.actions = {str(n): "0,0,1,1,0,0,CA1234567 1 " for n in range(1, 9)}

    def answer(self, line):
        """Returns the reply to one received line, or None where the unit says nothing."""
        if line in ("**PROG_MODE=1", "**PROG_MODE=0"):
            return "OK"
        if line == "**RES":
            return None
        if line == "SN?":
            return self.serial
        if line == "*PSD_SYSTEM_SETTINGS?":
            return self.limits
        m = re.fullmatch(r"\*(\w+)(\?|=)(.*)", line, re.S)
        if not m:
            return "Syntax Error"
        cmd, op, value = m.groups()
        if cmd == "PSD_INPUT_L":
            if op == "?":
                m = re.fullmatch(r"=([1-8])", value)
                return self.actions[m.group(1)] if m else "ERROR"
            m = re.fullmatch(INPUT, value, re.S)
            if not m:
                return "ERROR"
            self.actions[m.group(1)] = m.group(2)
            return "OK"
        if cmd not in SETTINGS:
            return "Syntax Error"
        if op == "?":
            return self.values[cmd] if value == "" else "ERROR"
        m = re.fullmatch(SETTINGS[cmd][0], value, re.S)
        if not m:
            return "ERROR"
        self.values[cmd] = m.group(m.lastindex or 0)
        return "OK"


def main():
    parser = argparse.ArgumentParser(description="Stand-in 11-85SE PSD unit on a pseudo-terminal.")
    parser.add_argument("port", nargs="?", default="/dev/ttyUSB-PSD")
    parser.add_argument("--serial", default="11-85-0000SE V1.30")
    parser.add_argument("--limits", default="427.0000,475.0000")
    args = parser.parse_args()

    unit = Unit(args.serial, args.limits)
    master, slave = os.openpty()
    tty.setraw(slave)  # The slave stays open so the line never hangs up between connections.
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("READY " + args.port, flush=True)
    pending = b""
    try:
        while True:
            pending += os.read(master, 1024)
            while b"\r" in pending:
                raw, pending = pending.split(b"\r", 1)
                line = raw.decode("latin-1")
                print("RX " + line, flush=True)
                reply = unit.answer(line)
                if reply is not None:
                    os.write(master, (reply + "\r").encode("latin-1"))
    finally:
        os.remove(args.port)


if __name__ == "__main__":
    main()
