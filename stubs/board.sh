#!/usr/bin/env bash
# Starts the stand-in for the robot controller board: socat makes a pty pair, the program side is
# linked as /dev/ttyUSB<n> (a name Mono's SerialPort.GetPortNames lists) and registered under
# HKLM\SYSTEM\CurrentControlSet\Enum, where ManagedDevices looks for port names (Mono keeps that
# registry as files), and Board/ answers on the other side. Mono's SerialPort opens the pty only
# with the shim in pty-shim/ preloaded, so the program must be run with the LD_PRELOAD printed here.
#   stubs/board.sh [start]   start (a running one of the same BOARD_RUN is stopped first);
#                            prints PORT=... and LD_PRELOAD=... lines
#   stubs/board.sh stop      stop it, remove the link and the registry entry
# BOARD_RUN (default /tmp/board-standin) holds the pids, links and logs, so several can run side by side.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
run=${BOARD_RUN:-/tmp/board-standin}
shim=$here/pty-shim/bin/ptyshim.so
exe=$here/Board/bin/Debug/Board.exe
sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
enum=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/system/currentcontrolset/enum/standin

stop() {
	if [ -f "$run/pids" ]; then kill $(cat "$run/pids") 2>/dev/null || true; fi
	if [ -f "$run/port-name" ]; then
		p=$(cat "$run/port-name")
		$sudo rm -f "$p"
		$sudo rm -rf "$enum/$(echo "${p##*/}" | tr A-Z a-z)"
	fi
	rm -rf "$run"
}

[ "${1:-start}" = stop ] && { stop; exit 0; }
stop
mkdir -p "$run" "${shim%/*}"
[ "$shim" -nt "$here/pty-shim/ptyshim.c" ] || gcc -shared -fPIC -O2 -o "$shim" "$here/pty-shim/ptyshim.c" -ldl
[ "$exe" -nt "$here/Board/Board.cs" ] || dotnet build "$here/Board/Board.csproj" -nologo -v q >"$run/build.log" || { cat "$run/build.log"; exit 1; }

socat pty,raw,echo=0,link="$run/port" pty,raw,echo=0,link="$run/board" </dev/null >"$run/socat.log" 2>&1 &
echo $! >"$run/pids"
for _ in $(seq 50); do [ -e "$run/port" ] && [ -e "$run/board" ] && break; sleep 0.1; done
n=0; while [ -e "/dev/ttyUSB$n" ] || [ -L "/dev/ttyUSB$n" ]; do n=$((n + 1)); done
port=/dev/ttyUSB$n
$sudo ln -sf "$(readlink -f "$run/port")" "$port"
echo "$port" >"$run/port-name"

LD_PRELOAD=$shim mono "$exe" "$run/board" "$port" </dev/null >"$run/board.log" 2>&1 &
echo $! >>"$run/pids"

# Mono opens keys by their lower-cased path, but ManagedDevices finds the leaf by the exact subkey
# name "Device Parameters", so both spellings are made (the values live in the lower-cased one).
key=$enum/ttyusb$n
$sudo mkdir -p "$key/device parameters" "$key/Device Parameters"
printf '<values>\n<value name="FriendlyName"\ntype="string">Stand-in board</value>\n</values>' | $sudo tee "$key/values.xml" >/dev/null
printf '<values>\n<value name="PortName"\ntype="string">%s</value>\n</values>' "$port" | $sudo tee "$key/device parameters/values.xml" >/dev/null

for _ in $(seq 100); do grep -q ready "$run/board.log" && break; sleep 0.1; done
grep -q ready "$run/board.log" || { cat "$run/board.log" "$run/socat.log" >&2; stop; exit 1; }
echo "PORT=$port"
echo "LD_PRELOAD=$shim"
