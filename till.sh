#!/usr/bin/env bash
# bash till.sh test  : install what is needed, build everything, start the stand-ins, run the tests.
# bash till.sh start : the same setup, then run the till.
set -e; shopt -s nullglob
case "$1" in test|start) ;; *) echo "usage: bash till.sh test|start"; exit 2 ;; esac
cd "$(dirname "$0")"
export LANG=en_AU.UTF-8 MONO_IOMAP=all
SUDO=$([ "$(id -u)" = 0 ] || echo sudo)
pids=()
tmp=$(mktemp -d)
trap 'for p in "${pids[@]}"; do $SUDO kill $p 2>/dev/null || true; done; rm -rf "$tmp"' EXIT

# Debian packages (see ../shared/PLATFORM.md)
pkgs="mono-devel libgdiplus xvfb xauth cups cups-client printer-driver-cups-pdf libcups2-dev poppler-utils gcc"
dpkg -s $pkgs >/dev/null 2>&1 || { $SUDO apt-get update -qq && $SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $pkgs >/dev/null; }

# Build: native stand-ins, stand-in programs, the till
mkdir -p stubs/user32/bin stubs/winspool/bin
gcc -shared -fPIC -O2 $(pkg-config --cflags mono-2) -o stubs/user32/bin/libuser32stub.so stubs/user32/user32.c
gcc -shared -fPIC -O2 -o stubs/winspool/bin/libwinspoolstub.so stubs/winspool/winspool.c -lcups
for p in stubs/*/*.csproj; do dotnet build -nologo -v q -clp:NoSummary "$p"; done
dotnet build -nologo -v q -clp:NoSummary src/RALVOLIX.csproj

# Printers: cupsd and a cups-pdf queue for every printer name in use; receipt is the default
up() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
up || { $SUDO cupsd -f & pids+=($!); until up; do sleep 0.5; done; }
names=$( { grep -ihE '^[a-z]*printer[0-9]*=' src/Settings.ini 2>/dev/null | cut -d= -f2-
  sed -n "s/.*printer_mapping.*values *( *[0-9]* *, *N\?'\([^']*\)'.*/\1/Ip" src/Database/schema.sql 2>/dev/null; } | tr -d '\r')
for q in receipt kitchen kitchen2 $names; do
  lpstat -p "$q" >/dev/null 2>&1 || $SUDO lpadmin -p "$q" -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
done
$SUDO lpadmin -d receipt

# Display: without one, an Xvfb of its own on a free display number (a socket left behind by an earlier run is no server)
if [ -z "$DISPLAY" ]; then
  Xvfb -displayfd 3 -screen 0 1280x1024x24 3>"$tmp/display" 2>/dev/null & pids+=($!)
  for i in $(seq 100); do [ -s "$tmp/display" ] && break; sleep 0.2; done
  export DISPLAY=:$(cat "$tmp/display"); echo "DISPLAY=$DISPLAY"
fi

# SQL Server stand-in on 127.0.0.1:14330
data=$([ "$1" = test ] && echo "$tmp" || { mkdir -p ~/.ralvolix-data && echo ~/.ralvolix-data; })
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 14330 --data "$data" --schema src/Database/schema.sql > "$tmp/sql.log" 2>&1 & pids+=($!)
for i in $(seq 60); do grep -q "listening on 127.0.0.1:14330" "$tmp/sql.log" && break; sleep 1; done
grep "listening on" "$tmp/sql.log" || { cat "$tmp/sql.log"; exit 1; }
export RALVOLIX_DATA="$data"

# Card terminal and loyalty server stand-ins (settings rows eftpos_host, loyalty_host)
dotnet stubs/EftposTerminal/bin/Debug/net10.0/EftposTerminal.dll --port 14340 > "$tmp/eftpos.log" 2>&1 & pids+=($!)
dotnet stubs/Loyalty/bin/Debug/net10.0/Loyalty.dll --port 14341 --file "$data/loyalty.txt" > "$tmp/loyalty.log" 2>&1 & pids+=($!)
for i in $(seq 30); do grep -q "127.0.0.1" "$tmp/eftpos.log" && grep -q "127.0.0.1" "$tmp/loyalty.log" && break; sleep 1; done

case "$1" in
  test) timeout 3600 dotnet test tests/RALVOLIX.Tests ;;
  start) cd src/bin/Debug/net48 && mono RALVOLIX.exe ;;
esac
