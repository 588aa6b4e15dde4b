#!/usr/bin/env bash
# Builds, tests and starts both programs on Linux with Mono and the stand-ins of stubs/ (see README.md).
#   ./run.sh test     install what is needed, build everything, run the tests
#   ./run.sh ci110    start CI_110.exe        ./run.sh exeargs   start ExeArgsTest.exe
#   ./run.sh gps      start the GPS receiver stand-in (serial port fed with NMEA sentences)
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
CI110_BIN="$ROOT/001_CI110/bin/Debug/net48"
EXEARGS_BIN="$ROOT/002_ExeArgsTest/bin/Debug/net48"

# The imaging-device class key of the Windows registry, with one video grabber device whose driver
# values FixRegistry corrects at every start (Mono keeps HKLM in files and lower-cases key names).
registry() {
    local dev="/etc/mono/registry/LocalMachine/system/currentcontrolset/control/class/{6bdd1fc6-810f-11d0-bec7-08002be2092f}/0000/settings"
    mkdir -p "$dev/commonproperties" "$dev/propdefaults"
    printf '<values>\n<value name="AudioInput"\ntype="int">1</value>\n<value name="AudioPath"\ntype="int">1</value>\n</values>\n' > "$dev/commonproperties/values.xml"
    printf '<values>\n<value name="Volume"\ntype="int">1</value>\n</values>\n' > "$dev/propdefaults/values.xml"
}

# Runs a program under Xvfb when there is no display.
display() {
    if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 ${SCREEN:-1024x768x24}" "$@"; fi
}

case "${1:-}" in
test)
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libgdiplus libx11-dev xvfb xauth socat
    make -C "$ROOT/stubs"
    dotnet build "$ROOT/002_ExeArgsTest/ExeArgsTest.csproj"
    registry
    source "$ROOT/stubs/env.sh"
    display dotnet test "$ROOT/tests/CI_110.Tests/CI_110.Tests.csproj"
    ;;
ci110)
    registry
    # The user's application-data folder (%APPDATA%, which Windows always has) for the map buttons' KML files.
    mkdir -p "${XDG_CONFIG_HOME:-$HOME/.config}"
    source "$ROOT/stubs/env.sh"
    export STANDIN_CAMERA_IMAGE="${STANDIN_CAMERA_IMAGE-$ROOT/stubs/DirectShowLib/sample-canopy.png}"
    export STANDIN_SENSOR_PCM="${STANDIN_SENSOR_PCM-$ROOT/stubs/DirectShowLib/sample-sensors.pcm}"
    cd "$CI110_BIN"
    display mono CI_110.exe
    ;;
exeargs)
    cd "$EXEARGS_BIN"
    MONO_IOMAP=all display mono ExeArgsTest.exe
    ;;
gps)
    source "$ROOT/stubs/env.sh"
    exec "$ROOT/stubs/gps/gps-standin.sh"
    ;;
*)
    sed -n '3,6p' "$0"; exit 2
    ;;
esac
