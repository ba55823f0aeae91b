#!/bin/sh
# Starts the program under Mono. First puts into Mono's registry (LocalMachine) what the installers of the
# stand-ins would: the two SQL Server Compact runtime Uninstall entries and Internet Explorer's version.
R=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software
U=microsoft/windows/currentversion/uninstall
W=$U; [ "$(getconf LONG_BIT)" = 64 ] && W=wow6432node/$U
key() { mkdir -p "$R/$1" && printf '<values>\n%s</values>\n' "$2" > "$R/$1/values.xml"; }
val() { printf '<value name="%s"\ntype="string">%s</value>\n' "$1" "$2"; }
key "$W/ssceruntime_x86-jpn" "$(val DisplayName 'Microsoft SQL Server Compact 3.5 SP2 JPN')" &&
key "$U/ssceruntime_x64-jpn" "$(val DisplayName 'Microsoft SQL Server Compact 3.5 SP2 x64 JPN')" &&
key "microsoft/internet explorer" "$(val Version 9.11.9600.0)$(val svcVersion 11.0.9600.0)" || exit 1
cd "$(dirname "$0")/src/bin/Debug/net48" && MONO_IOMAP=all exec mono ReinsKensaku2011.exe "$@"
