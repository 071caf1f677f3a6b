#!/usr/bin/env bash
# Stand-in for the installer: copies the program's data files into a folder the run owns and
# writes the registry values the installer leaves into Mono's file registry there (point
# MONO_REGISTRY_PATH at <folder>/registry), with one USB printer queue for a PrinterDriver launch.
# Usage: installer.sh <folder>
set -e
run=$(realpath -m "${1:?usage: installer.sh <folder>}")
root=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$run/data" "$run/state"
cp -r "$root/006_ConfigValueAddUserInterface/src/Config_ValueAdd_UserInterface/Configuration/." "$run/data/"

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
    'ConfigLocation_JavaPOS' "$run/data" \
    'ConfigLocation_PD' "$run/data" 'ConfigLocation_VPE' "$run/data"
key 'SYSTEM\CurrentControlSet\Control\Print\Printers\POS80_Receipt' \
    Name POS80_Receipt Port USB001 'Printer Driver' 'POS80 Receipt'
