#!/usr/bin/env bash
# Stand-in for the installer: copies the program's data files into a folder the run owns and
# writes the registry values the installer leaves into Mono's file registry there (point
# MONO_REGISTRY_PATH at <folder>/registry), with one USB printer queue for a PrinterDriver launch.
# Given the program's folder, it puts the documents in Documents beside that folder, where the
# Ethernet Setup page looks for its troubleshooting document.
# Usage: installer.sh <folder> [program folder]
set -e
run=$(realpath -m "${1:?usage: installer.sh <folder>}")
root=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$run/data" "$run/state"
cp -r "$root/006_ConfigValueAddUserInterface/src/Config_ValueAdd_UserInterface/Configuration/." "$run/data/"
if [ -n "${2:-}" ]; then
    docs="$(dirname "$(realpath -m "$2")")/Documents"
    mkdir -p "$docs"
    cp -r "$root/006_ConfigValueAddUserInterface/src/Config_ValueAdd_UserInterface/Documents/." "$docs/"
fi

# key <path> <name> <value> ...: one key with string values; Mono keeps keys as lower-cased folders.
key() {
    local dir="$run/registry/LocalMachine/$(printf '%s' "$1" | tr 'A-Z\\' 'a-z/')"
    shift
    mkdir -p "$dir"
    {
        echo "<values>"
        while [ $# -gt 0 ]; do
            printf '<value name="%s" type="string">%s</value>\n' "$1" "$2"
            shift 2
        done
        echo "</values>"
    } > "$dir/values.xml"
}

key 'SOFTWARE\MivaDex\HSP7000\Configuration' \
    EthSetupTool Installed PortEmulator Installed OPOS Installed JavaPOS Installed \
    'ManagementXML Path' "$run/data/StarSettings.xml" \
    'ConfigLocation_PD' "$run/data" 'ConfigLocation_VPE' "$run/data"
key 'SYSTEM\CurrentControlSet\Control\Print\Printers\POS80_Receipt' \
    Name POS80_Receipt Port USB001 'Printer Driver' 'POS80 Receipt'
