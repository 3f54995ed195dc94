#!/bin/bash
# One entry point:  ./run.sh build | test | start [Login]
set -e
cd "$(dirname "$0")"
ROOT=$PWD
OUT=$ROOT/src/bin/Debug
DATA=${DATA:-$ROOT/.data}
export MONO_IOMAP=all
export FONTCONFIG_FILE=$ROOT/stubs/fonts.conf

build() {
  dotnet build stubs/Hosts/Hosts.csproj -nologo -v q
  dotnet build tests/LogisticsSystem.Tests/LogisticsSystem.Tests.csproj -nologo -v q
  gcc -shared -fPIC -o "$OUT/libwinspool.Drv.so" stubs/winspool/winspool.c
  cp "$OUT/libwinspool.Drv.so" tests/LogisticsSystem.Tests/bin/Debug/
}

printer() {
  # CUPS with the PDF printer as the default printer; jobs land in $HOME/PDF
  if command -v cupsd >/dev/null; then
    up() { LC_ALL=C lpstat -r 2>/dev/null | grep -q "scheduler is running"; }  # lpstat -r exits 0 either way
    up || cupsd
    for i in $(seq 20); do up && break; sleep 0.5; done
    lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null || lpadmin -p PDF -E -v cups-pdf:/
    lpadmin -d PDF
  fi
}

hosts() {
  mkdir -p "$DATA"
  dotnet stubs/Hosts/bin/Debug/Hosts.dll "$DATA" "$ROOT/db" > "$DATA/hosts.log" 2>&1 &
  HOSTS_PID=$!
  for i in $(seq 60); do grep -q "ready" "$DATA/hosts.log" 2>/dev/null && return; sleep 0.5; done
  echo "stand-in hosts did not start"; cat "$DATA/hosts.log"; exit 1
}

case "$1" in
  build) build ;;
  test)
    [ -n "$NOBUILD" ] || build; printer; export DATA=$(mktemp -d); hosts
    export HOME=$(getent passwd "$(id -u)" | cut -d: -f6)  # cups-pdf writes to the PDF folder of this home
    T=tests/LogisticsSystem.Tests/bin/Debug
    cp src/App.config "$T/LogisticsSystem.Tests.dll.config"  # the tests write settings; start from the shipped ones
    set +e
    xvfb-run -a mono "$T/runner/xunit.console.exe" "$T/LogisticsSystem.Tests.dll" -noshadow -parallel none -xml "$DATA/results.xml"
    rc=$?
    kill $HOSTS_PID
    python3 - "$DATA/results.xml" <<'PY'
import sys, xml.etree.ElementTree as E
a = E.parse(sys.argv[1]).getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed'))+int(a.get('errors', 0))} failed")
PY
    exit $rc ;;
  start)
    build; printer; hosts; trap 'kill $HOSTS_PID' EXIT
    cd "$OUT" && mono LogisticsSystem.exe "${@:2}" ;;
  *) echo "usage: ./run.sh build | test | start [Login]"; exit 2 ;;
esac
