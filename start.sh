#!/usr/bin/env bash
# Start 拼多多助理 on this machine: build it, start MariaDB and the vendor's stand-in server if they are not running,
# then the program under Xvfb (arguments are handed to the program; a screenshot of the screen goes to $SHOT if set).
cd "$(dirname "$0")"
dotnet build PddZhuli.slnx -nologo -v:q || exit 1
bash .ci/mariadb
(exec 3<> /dev/tcp/127.0.0.1/8090) 2> /dev/null || { mono stubs/VendorServer/bin/Debug/VendorServer.exe 127.0.0.1:8090 & sleep 2; }
if [ -z "$SHOT" ]; then
  exec xvfb-run -a -s "-screen 0 1280x900x24" mono 019_Renrafen/bin/Debug/Renrafen.exe "$@"
fi
xvfb-run -a -s "-screen 0 1280x900x24" sh -c 'mono 019_Renrafen/bin/Debug/Renrafen.exe "$@" & sleep ${WAIT:-60}; import -window root "$SHOT"; kill $!' sh "$@"
