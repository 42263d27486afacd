# Builds the stand-ins in stubs/ and sets the environment that puts them in place; source it:  . stubs/setup.sh
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
for p in Chart Management DpmReader; do
  dotnet build "$stubs/$p" -c Release -nologo -v q || return 1
done
gcc -shared -fPIC -o "$stubs/native/libttyshim.so" "$stubs/native/ttyshim.c" -ldl || return 1
gcc -shared -fPIC -o "$stubs/native/libuser32.so" "$stubs/native/user32.c" || return 1
export MONO_PATH="$stubs/Chart/bin/Release/net48:$stubs/Management/bin/Release/net48"
export LD_PRELOAD="$stubs/native/libttyshim.so"
export LD_LIBRARY_PATH="$stubs/native${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export DPM_READER="$stubs/DpmReader/bin/Release/net48/DpmReader.exe"
export FONTCONFIG_FILE="$stubs/fonts.conf"
