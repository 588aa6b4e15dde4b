# Environment for running CI_110.exe and its tests on Linux with the stand-ins of stubs/ (see README).
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
export LD_PRELOAD="$STUBS/lib/libwinshim.so $STUBS/lib/libttyshim.so $STUBS/lib/libgdiplus24.so"
export LD_LIBRARY_PATH="$STUBS/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_IOMAP=all
export ALSA_CONFIG_PATH="$STUBS/alsa-null.conf"
