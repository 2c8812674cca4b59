#!/bin/bash
# board-down.sh - unplugs the dyno board stand-in (a device stand-in) that board-up.sh plugged in.
#
# Stops its board.py and socat (by the PIDs in the pid file board-up.sh wrote), which removes
# /dev/ttyUSB<n>, and removes the port's record from Mono's registry.
#
# Usage: board-down.sh [N | /dev/ttyUSBN]   one board ($DYNO_PORT when no argument is given)
#        board-down.sh --all                 every board that board-up.sh started
set -uo pipefail

here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
build="$here/build"

which="${1:-${DYNO_PORT:-}}"
if [ -z "$which" ]; then
    which="--all"
fi
if [ "$which" = "--all" ]; then
    shopt -s nullglob
    pid_files=("$build"/ttyUSB*.pid)
else
    which="${which#/dev/ttyUSB}"
    pid_files=("$build/ttyUSB$which.pid")
    if [ ! -f "${pid_files[0]}" ]; then
        echo "board-down.sh: no board on /dev/ttyUSB$which (no ${pid_files[0]})" >&2
        exit 1
    fi
fi

# True while the process runs and is still the one started for this board end (an ended one
# that nobody has reaped yet has an empty command line).
ours() {
    [ -r "/proc/$1/cmdline" ] && tr '\0' ' ' <"/proc/$1/cmdline" 2>/dev/null | grep -qF -- "$2"
}

# Ends the process only if it is still the one started for this board end.
stop() {
    local pid="$1" mark="$2"
    [ -n "$pid" ] || return 0
    if ours "$pid" "$mark"; then
        kill "$pid" 2>/dev/null
        for _ in $(seq 40); do
            ours "$pid" "$mark" || return 0
            sleep 0.05
        done
        kill -9 "$pid" 2>/dev/null
    fi
    return 0
}

for pid_file in "${pid_files[@]}"; do
    port="" socat_pid="" board_pid="" board_end="" registry_key=""
    while IFS='=' read -r key value; do
        value="${value#\'}"
        value="${value%\'}"
        case "$key" in
            port) port="$value" ;;
            socat_pid) socat_pid="$value" ;;
            board_pid) board_pid="$value" ;;
            board_end) board_end="$value" ;;
            registry_key) registry_key="$value" ;;
        esac
    done <"$pid_file"

    stop "$board_pid" "$board_end"
    stop "$socat_pid" "$board_end"
    # socat removes its links when it ends; these are for one that was killed hard.
    if [ -L "$port" ] && ! [ -e "$port" ]; then
        rm -f "$port"
    fi
    if [ -L "$board_end" ] && ! [ -e "$board_end" ]; then
        rm -f "$board_end"
    fi

    # The registry record, and the device key above it once no other instance is left.
    if [ -n "$registry_key" ] && [ -d "$registry_key" ]; then
        rm -rf "$registry_key"
        rmdir "$(dirname "$registry_key")" 2>/dev/null
    fi

    rm -f "$pid_file"
    echo "stopped $port"
done
