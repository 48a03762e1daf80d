#!/usr/bin/env bash
# Start 拼多多助理 on this machine: build it, start MariaDB, the vendor's, the platforms' and the sites' stand-in servers if they are not running,
# then the program under Xvfb (arguments are handed to the program).
cd "$(dirname "$0")"
dotnet build PddZhuli.slnx -nologo -v:q || exit 1
bash .ci/mariadb
# the installer's part: its COM component RenrafenCom.dll (not in the repo) beside the program as a blank placeholder,
# registered as regsvr32 would register it (Mono keeps HKEY_CLASSES_ROOT under /etc/mono/registry)
BIN=$PWD/Renrafen/bin/Debug
touch $BIN/RenrafenCom.dll
KEY="/etc/mono/registry/ClassesRoot/clsid/{6f1c3a52-8d47-4b2e-9a0d-3e5b7c21f846}/inprocserver32"
mkdir -p "$KEY" && printf '<values>\n<value name=""\ntype="string">%s</value>\n</values>\n' $BIN/RenrafenCom.dll > "$KEY/values.xml"
(exec 3<> /dev/tcp/127.0.0.1/8090) 2> /dev/null || { mono stubs/VendorServer/bin/Debug/VendorServer.exe 127.0.0.1:8090 & sleep 2; }
(exec 3<> /dev/tcp/127.0.0.1/8095) 2> /dev/null || { mono stubs/SiteServer/bin/Debug/SiteServer.exe 127.0.0.1:8095 & sleep 1; }
(exec 3<> /dev/tcp/127.0.0.1/8068) 2> /dev/null || { mono stubs/PlatformServer/bin/Debug/PlatformServer.exe 127.0.0.1:8068 & sleep 2; }
exec xvfb-run -a -s "-screen 0 1600x1000x24" mono Renrafen/bin/Debug/Renrafen.exe "$@"
