#!/usr/bin/env python3
"""The dyno board stand-in (a device stand-in).

Stands in for the miniPRO dyno's electronic board on its USB serial port. It simulates an
inertia dyno run: a DC motor fed from a supply with a little internal resistance spins up a
flywheel, and once per sample period the board writes one CSV line of the 23 fields the program
reads to the device end of a pseudo-terminal, paced in real time. Every value is computed from the
simulation; the marker pulse count is what an optical pick-up would see in that period.

The run repeats from the start: 12 s of drive (with the defaults the flywheel passes 5,800 rpm
after 1 s and 95 % of its top speed, about 16,900 rpm, after 7 s; torque starts near 740 N.mm,
power out peaks near 330 W), 8 s of ESC drag brake with no current drawn (it slows to rest), 2 s
at rest. Writes never block: when nobody reads and the pty is full, the line is dropped; when the
device end goes away, the board keeps simulating and reopens it when it is back.

Usage: board.py DEVICE [--units 1|2|3] [--type 1|2|3] [--period-us N] [--calc 0|1]
                       [--temp-flag 0|1] [--version TEXT] [--inertia I] [--markers N] [--ratio R]
"""

import argparse
import errno
import math
import os
import signal
import sys
import termios
import time
import tty

# --- Motor and supply (SI units) ---
SUPPLY_VOLTS = 12.0          # open-circuit supply voltage
SUPPLY_OHMS = 0.012          # supply and lead resistance: the sag under load
MOTOR_OHMS = 0.09            # winding resistance
MOTOR_KV = 1500.0            # rpm per volt
KT = 60.0 / (2.0 * math.pi * MOTOR_KV)   # N*m per A, equal to the back-emf constant in V*s/rad
FRICTION_NM = 0.005          # bearing friction, N*m
VISCOUS_NMS = 2.0e-5         # windage and viscous drag, N*m per rad/s
BRAKE_NMS = 6.0e-4           # ESC drag brake in the brake phase, N*m per rad/s

# --- Run cycle, seconds ---
DRIVE_S = 12.0
BRAKE_S = 8.0
REST_S = 2.0

# --- Temperatures ---
AMBIENT_C = 24.0
MOTOR_HEAT_J_PER_K = 100.0   # motor heat capacity
MOTOR_K_PER_W = 0.6          # motor to air thermal resistance
ESC_OHMS = 0.004             # share of SUPPLY_OHMS that heats the second probe (ESC)
ESC_HEAT_J_PER_K = 40.0
ESC_K_PER_W = 1.5

# Chassis dynos: roller that the wheels drive; field 11 is its surface speed in mm/s.
ROLLER_DIAMETER_MM = 25.4

# Unit conversions from N*mm and W.
NMM_TO_LBFFT = 0.7375621 / 1000.0
NMM_TO_OZFIN = 0.1416119
W_TO_HP = 0.00134102

SUBSTEP_US = 250


def parse_args(argv):
    p = argparse.ArgumentParser(description="Dyno board stand-in: writes the board's CSV lines to a pty.")
    p.add_argument("device", help="device to write to (the board end of the pty pair)")
    p.add_argument("--units", type=int, choices=(1, 2, 3), default=1,
                   help="1 metric (N.mm, W), 2 lbf.ft and hp, 3 ozf.in and hp")
    p.add_argument("--type", type=int, choices=(1, 2, 3), default=1,
                   help="dyno type: 1 motor, 2 2WD chassis, 3 4WD chassis")
    p.add_argument("--period-us", type=int, default=20000, help="sample period in microseconds")
    p.add_argument("--calc", type=int, choices=(0, 1), default=1,
                   help="field 21: 1 = the program computes rpm, torque and power from the counts")
    p.add_argument("--temp-flag", type=int, choices=(0, 1), default=0,
                   help="field 22: 1 = temperatures are object and ambient")
    p.add_argument("--version", default="2.1", help="firmware version text")
    p.add_argument("--inertia", type=float, default=1000.0,
                   help="flywheel inertia at the motor shaft, kg.mm^2 (torque N.mm = rad/s^2 * inertia / 1000)")
    p.add_argument("--markers", type=int, default=1000, help="flywheel markers per revolution")
    p.add_argument("--ratio", type=float, default=1.0, help="transmission ratio, motor turns per flywheel turn")
    a = p.parse_args(argv)
    if a.period_us <= 0:
        p.error("--period-us must be above 0")
    if a.inertia <= 0 or a.markers <= 0 or a.ratio <= 0:
        p.error("--inertia, --markers and --ratio must be above 0")
    if "," in a.version or "\n" in a.version:
        p.error("--version must not hold a comma or a newline")
    return a


def plain(x):
    """A number without exponent or trailing zeros, e.g. 1000 or 2.5."""
    text = "%.6f" % x
    text = text.rstrip("0").rstrip(".")
    return text if text not in ("", "-0") else "0"


class Flywheel:
    """The simulated rig: motor speed, shaft angle, temperatures; stepped in small steps."""

    def __init__(self, inertia_kgmm2):
        self.inertia = inertia_kgmm2 * 1e-6   # kg*m^2
        self.omega = 0.0                       # motor speed, rad/s
        self.turns = 0.0                       # motor turns since start
        self.t = 0.0                           # simulated seconds
        self.volts = SUPPLY_VOLTS
        self.amps = 0.0
        self.motor_c = AMBIENT_C
        self.esc_c = AMBIENT_C

    def phase(self):
        in_cycle = self.t % (DRIVE_S + BRAKE_S + REST_S)
        if in_cycle < DRIVE_S:
            return "drive"
        if in_cycle < DRIVE_S + BRAKE_S:
            return "brake"
        return "rest"

    def step(self, dt):
        phase = self.phase()
        w = self.omega
        if phase == "drive":
            # Current falls as the back-emf rises; the supply sags by its resistance.
            amps = max(0.0, (SUPPLY_VOLTS - KT * w) / (SUPPLY_OHMS + MOTOR_OHMS))
            motor_nm = KT * amps
            brake_nm = 0.0
        else:
            amps = 0.0
            motor_nm = 0.0
            brake_nm = BRAKE_NMS * w if phase == "brake" else 0.0
        drag_nm = (FRICTION_NM if w > 0 else 0.0) + VISCOUS_NMS * w + brake_nm
        net_nm = motor_nm - drag_nm
        w_new = w + net_nm / self.inertia * dt
        if w_new < 0.0:
            w_new = 0.0
        self.turns += (w + w_new) / 2.0 * dt / (2.0 * math.pi)
        self.omega = w_new
        self.amps = amps
        self.volts = SUPPLY_VOLTS - SUPPLY_OHMS * amps
        # Copper loss heats the motor, the ESC's share of the supply loss heats the second probe.
        self.motor_c += (amps * amps * MOTOR_OHMS - (self.motor_c - AMBIENT_C) / MOTOR_K_PER_W) / MOTOR_HEAT_J_PER_K * dt
        self.esc_c += (amps * amps * ESC_OHMS - (self.esc_c - AMBIENT_C) / ESC_K_PER_W) / ESC_HEAT_J_PER_K * dt
        self.t += dt


class Board:
    """Turns the simulation into the board's lines, one per sample period."""

    def __init__(self, args):
        self.args = args
        self.rig = Flywheel(args.inertia)
        self.period_s = args.period_us / 1e6
        self.index = 0
        self.pulses_total = 0            # marker pulses seen since start
        self.last_omega_avg = 0.0

    def next_line(self):
        a = self.args
        rig = self.rig
        turns_before = rig.turns
        n = max(1, int(math.ceil(a.period_us / float(SUBSTEP_US))))
        for _ in range(n):
            rig.step(self.period_s / n)
        self.index += 1

        # What the board measures over the period: mean speed, and the acceleration between the
        # mean speeds of this period and the last one (torque = inertia * acceleration).
        omega_avg = (rig.turns - turns_before) * 2.0 * math.pi / self.period_s
        alpha = (omega_avg - self.last_omega_avg) / self.period_s
        self.last_omega_avg = omega_avg
        rpm = omega_avg * 60.0 / (2.0 * math.pi)
        torque_nmm = alpha * rig.inertia * 1000.0
        power_w = torque_nmm / 1000.0 * omega_avg
        power_in_w = rig.volts * rig.amps

        # Marker pulses: the flywheel turns 1/ratio of the motor; whole pulses, the fraction
        # carries over into the next period.
        pulses_now = int(math.floor(rig.turns / a.ratio * a.markers))
        counts = pulses_now - self.pulses_total
        self.pulses_total = pulses_now

        efficiency = power_w / power_in_w * 100.0 if power_in_w > 0 else 0.0
        kv = rpm / rig.volts if rig.volts > 0 else 0.0
        if a.type == 1:
            speed = 0.0
        else:
            speed = omega_avg / a.ratio * ROLLER_DIAMETER_MM / 2.0   # mm/s at the roller

        if a.units == 1:
            torque = "%.2f" % torque_nmm
            power = "%.2f" % power_w
            temp1, temp2 = rig.motor_c, rig.esc_c
        else:
            torque = "%.5f" % (torque_nmm * (NMM_TO_LBFFT if a.units == 2 else NMM_TO_OZFIN))
            power = "%.5f" % (power_w * W_TO_HP)
            temp1, temp2 = rig.motor_c * 9 / 5 + 32, rig.esc_c * 9 / 5 + 32
        if a.temp_flag == 1:
            # Object and ambient: an IR sensor on the motor can and the air beside it.
            temp2 = AMBIENT_C + 0.02 * (rig.motor_c - AMBIENT_C)
            if a.units != 1:
                temp2 = temp2 * 9 / 5 + 32

        fields = [
            "%.1f" % rpm,                       # 0 rpm
            torque,                             # 1 torque
            power,                              # 2 power out
            "%.2f" % rig.volts,                 # 3 voltage
            "%.2f" % rig.amps,                  # 4 current
            "%.1f" % temp1,                     # 5 temp 1
            "%.1f" % temp2,                     # 6 temp 2
            "%.2f" % power_in_w,                # 7 power in, W
            str(a.units),                       # 8 units
            str(a.type),                        # 9 dyno type
            "%.1f" % kv,                        # 10 kV
            "%.1f" % speed,                     # 11 chassis speed
            "%.1f" % efficiency,                # 12 efficiency, %
            "0",                                # 13 unused
            str(self.index * a.period_us),      # 14 timestamp, us since start
            a.version,                          # 15 firmware version
            plain(a.inertia),                   # 16 inertia
            str(a.period_us),                   # 17 sample period, us
            str(counts),                        # 18 counts in the period
            plain(a.ratio),                     # 19 transmission ratio
            str(a.markers),                     # 20 flywheel markers
            str(a.calc),                        # 21 program computes
            str(a.temp_flag),                   # 22 temperatures are object/ambient
        ]
        return ",".join(fields) + "\n"


class Port:
    """The device end, written without ever blocking. Reopened when it goes away."""

    RETRY_S = 0.5

    def __init__(self, path):
        self.path = path
        self.fd = None
        self.pending = b""           # the unwritten tail of a line cut short by a full pty
        self.next_try = 0.0
        self.dropped = 0

    def _open(self):
        now = time.monotonic()
        if now < self.next_try:
            return False
        self.next_try = now + self.RETRY_S
        try:
            self.fd = os.open(self.path, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
            if os.isatty(self.fd):
                tty.setraw(self.fd)
            self.pending = b""
            return True
        except OSError:
            self._close()
            return False

    def _close(self):
        if self.fd is not None:
            try:
                os.close(self.fd)
            except OSError:
                pass
        self.fd = None
        self.pending = b""

    def _write_some(self, data):
        """Writes what fits; returns the part left over."""
        try:
            n = os.write(self.fd, data)
            return data[n:]
        except OSError as e:
            if e.errno in (errno.EAGAIN, errno.EWOULDBLOCK, errno.EINTR):
                return data
            # EIO, ENXIO, EBADF...: the other side went away. Open it again later.
            self._close()
            self.next_try = time.monotonic() + self.RETRY_S
            return None

    def send(self, line):
        if self.fd is None and not self._open():
            self.dropped += 1
            return
        if self.pending:
            rest = self._write_some(self.pending)
            if rest is None:
                self.dropped += 1
                return
            self.pending = rest
            if self.pending:
                # Still full: nobody reads. This line is lost, as on the real board.
                self.dropped += 1
                return
        rest = self._write_some(line.encode("ascii"))
        if rest is None:
            self.dropped += 1
            return
        if len(rest) == len(line):
            self.dropped += 1
        else:
            self.pending = rest


def main(argv):
    if argv[:1] == ["--check-args"]:
        # Only checks the options (board-up.sh does this before it starts anything).
        parse_args(["-"] + argv[1:])
        return 0
    args = parse_args(argv)
    stop = []
    signal.signal(signal.SIGTERM, lambda *_: stop.append(1))
    signal.signal(signal.SIGINT, lambda *_: stop.append(1))
    signal.signal(signal.SIGHUP, signal.SIG_IGN)

    board = Board(args)
    port = Port(args.device)
    period = args.period_us / 1e6
    start = time.monotonic()
    while not stop:
        line = board.next_line()
        due = start + board.index * period
        delay = due - time.monotonic()
        if delay > 0:
            time.sleep(delay)
        elif delay < -1.0:
            # Held up for over a second (the machine was busy): pace from now on, no burst.
            start -= delay
        port.send(line)
    return 0


if __name__ == "__main__":
    sys.exit(main(sys.argv[1:]))
