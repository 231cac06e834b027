#!/usr/bin/env bash
# Builds the stand-in install of the suite into one folder and registers it, as COM version 3.28,
# in the registry folder that MONO_REGISTRY_PATH names.
# Usage: MONO_REGISTRY_PATH=<registry folder> bash stubs/install.sh <install folder>
set -euo pipefail
: "${MONO_REGISTRY_PATH:?set MONO_REGISTRY_PATH to the registry folder}"
here=$(cd "$(dirname "$0")" && pwd)
dir=$(realpath -m "${1:?install folder}")
for project in "$here"/*/*.csproj; do
  dotnet build "$project" -o "$dir" -nologo -v q -clp:NoSummary
done
key='HKEY_LOCAL_MACHINE\SOFTWARE\Classes\TypeLib\{97FF1B53-6477-4BD1-8A29-ADDB58E862E5}\3.1c\0\Win32'
csharp -e "Microsoft.Win32.Registry.SetValue(@\"$key\", \"\", \"$dir/PP_Com_Wrapper.dll\");"
echo "registered $dir/PP_Com_Wrapper.dll in $MONO_REGISTRY_PATH"
