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
cp -r "$root/Config_ValueAdd_UserInterface/Configuration/." "$run/data/"
mkdir -p "$run/data/Images"
if [ -n "${2:-}" ]; then
    docs="$(dirname "$(realpath -m "$2")")/Documents"
    mkdir -p "$docs"
    cp -r "$root/Config_ValueAdd_UserInterface/Documents/." "$docs/"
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
    'Imagelist Directory' "$run/data/Images" 'Imagelist Path' "$run/data/ImageList.xml" \
    'ConfigLocation_JavaPOS' "$run/data" \
    'Star_Config Path' "$run/data/Star_Config.xml" 'ESCPOS_Config Path' "$run/data/ESCPOS_Config.xml" \
    'MSW_Star Path' "$run/data/MSW_Star.xml" 'MSW_EscPos Path' "$run/data/MSW_EscPos.xml" \
    'ConfigLocation_PD' "$run/data" 'ConfigLocation_VPE' "$run/data"
key 'SYSTEM\CurrentControlSet\Control\Print\Printers\POS80_Receipt' \
    Name POS80_Receipt Port USB001 'Printer Driver' POS80_Receipt
# One OPOS service object of each kind, on COM1, as the OPOS page registers them.
serial=(Timeout 10000 Port 0 Baud 3 Data 1 Parity 0 Stop 0)
key 'SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\HSP7000_1' \
    '' DALTEREL.OPOSPOSPrinter.Service.2008 Service POSPrinterSO.dll Version 1.8 DeviceClass 1 \
    CapRecNvBitImage 1 CapRecPaperCut 1 Description 'DALTEREL HSP7000D OPOS POSPrinter' \
    Model HSP7000D Interface 0 "${serial[@]}"
key 'SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer\HSP7000_1' \
    '' DALTEREL.OPOSCashDrawer.Service.2008 Service CashDrawerSO.dll Version 1.8 DeviceClass 1 \
    Channel1 1 Model HSP7000D Description 'DALTEREL HSP7000D OPOS CashDrawer' Interface 0 \
    OnPulse 200 OffPulse 200 CapStatus 0 Active 1 "${serial[@]}"
key 'SOFTWARE\OLEforRetail\ServiceOPOS\MICR\HSP7000_1' \
    '' DALTEREL.OPOSMICR.Service.2008 Service MICRSO.dll Version 1.8 DeviceClass 1 Format 0 \
    Description 'DALTEREL HSP7000D OPOS MICR' Model HSP7000D Interface 0 "${serial[@]}"
