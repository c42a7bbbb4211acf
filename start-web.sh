#!/usr/bin/env bash
# Starts the host of the project's .asmx services on http://127.0.0.1:8080 (and on port 80, where the code calls the
# legacy SolriRa service as http://{MachineName}/SolriRa/SolriRa.asmx: Mono resolves the machine's own name to the
# addresses of its network interfaces, so port 80 of those serves that service to this machine only; run after
# `dotnet build DrateVio.sln`; .ci/setup-web installs the packages):
#   /                 -> 004_DrateVioVirtualServices/web/   DrateVioVirtual2.asmx (EDIWS), Averbacao.asmx (cargo insurance endorsement)
#   /Services/WebRPT  -> stubs/WebRPT/                      ImpRPT.asmx (WebRPT stand-in)
#   /Sefaz            -> stubs/Sefaz/                       SEFAZ stand-in (records in stubs/Sefaz/App_Data):
#                        NFe/NFeAutorizacao4.asmx, NFeRetAutorizacao4.asmx, NFeConsultaProtocolo4.asmx,
#                        NFeStatusServico4.asmx, NFeInutilizacao4.asmx, NFeRecepcaoEvento4.asmx (NF-e 4.00);
#                        CTe/CteRecepcao.asmx, CteRetRecepcao.asmx, CteConsulta.asmx, CteStatusServico.asmx,
#                        CteInutilizacao.asmx, CteRecepcaoEvento.asmx (CT-e 3.00);
#                        MDFe/MDFeRecepcao.asmx, MDFeRetRecepcao.asmx, MDFeConsulta.asmx,
#                        MDFeRecepcaoEvento.asmx (MDF-e 3.00); NFe/RecepcaoEvento.asmx (pre-4.00 events: cancellation,
#                        CC-e); AN/NfeConsultaDest.asmx, NfeDownloadNF.asmx, NFeDistribuicaoDFe.asmx, RecepcaoEvento.asmx
#                        (Ambiente Nacional: the NF-e recipient's query, download, distribution and manifestation);
#                        the same NF-e services under SVC-AN/NFe/ and SVC-RS/NFe/, the same CT-e services under
#                        SVC-SP/CTe/ and SVC-RS/CTe/ (virtual contingency)
#   /EFrete           -> stubs/EFrete/                      eFrete stand-in (records in stubs/EFrete/App_Data):
#                        PefService.asmx, LogonService.asmx, MotoristasService.asmx, ProprietariosService.asmx,
#                        VeiculosService.asmx
#   /DbTrans          -> stubs/DbTrans/                     Rodocred (DbTrans) stand-in (records in stubs/DbTrans/App_Data):
#                        Rodocred.asmx
#   /ApisulPef        -> stubs/ApisulPef/                   Apisul PEF stand-in (records in stubs/ApisulPef/App_Data):
#                        Integracao.asmx
#   /Pamcard          -> stubs/Pamcard/                     Pamcard (GPS Pamcary) stand-in (records in stubs/Pamcard/App_Data):
#                        WSTransacional.asmx, WSPamcardService.asmx (the former service)
#   /Apisul           -> stubs/Apisul/                      Apisul risk-management stand-in (records in stubs/Apisul/App_Data):
#                        ApisulIntegracaoOBJ.asmx (SMP), ApisulConsultasOBJ.asmx (lookups), SMP.asmx (SMP 2.0, WCF ISMP)
#   /AngelLira        -> stubs/AngelLira/                   AngelLira stand-in (records in stubs/AngelLira/App_Data): WSImport.asmx
#   /SolriRa          -> stubs/SolriRa/                     the system's legacy risk service SolriRa.asmx (records in
#                        stubs/SolriRa/App_Data), also on port 80 for http://{MachineName}/SolriRa/SolriRa.asmx
#   /ATM              -> stubs/ATM/                         AT&M (Averba, cargo insurance endorsement) stand-in (records in
#                        stubs/ATM/App_Data): ATMWebSvr.asmx (averbaCTe20, and averbaCTe of version 2.0)
#   /PortoSeguro      -> stubs/PortoSeguro/                 Porto Seguro's portal stand-in (records in stubs/PortoSeguro/App_Data):
#                        portal.ashx (mod=login, mod=Upload)
#   /InvoiCy          -> stubs/InvoiCy/                     InvoiCy (Migrate) NFS-e stand-in (records in stubs/InvoiCy/App_Data):
#                        recepcao.asmx
#   /SefSc            -> stubs/SefSc/                       SEF/SC DIME validator stand-in (records in stubs/SefSc/App_Data):
#                        ValidadorDime.asmx
#   /BelreRen         -> stubs/BelreRen/                    the customer BelreRen's (TSKP) SAP PI interface stand-in, with HTTP
#                        basic authentication (records in stubs/BelreRen/App_Data): MI_OB_VendorSystems_VendorTruck.asmx
# mono-fastcgi-server4 serves the applications on 127.0.0.1:9180; nginx (.ci/nginx-web.conf)
# listens on 127.0.0.1:8080 and port 80 and hands every request to it. Pid files, logs and nginx's temp files
# go to $WEB_RUN_DIR (default /tmp/dratevio-web). A previous instance is stopped first. The script
# waits until every application answers, then exits 0 and leaves the servers running; if they do not
# answer within about 60 s it prints their logs, stops them and exits 1.
# `./start-web.sh stop` only stops them.
set -euo pipefail
repo="$(cd "$(dirname "$0")" && pwd)"
run="${WEB_RUN_DIR:-/tmp/dratevio-web}"
conf="$repo/.ci/nginx-web.conf"
build="$repo/001_VelmeVel/bin/Debug/net48"
apps=("004_DrateVioVirtualServices/web" "stubs/WebRPT" "stubs/Sefaz" "stubs/EFrete" "stubs/DbTrans" "stubs/ApisulPef" "stubs/Pamcard"
      "stubs/Apisul" "stubs/AngelLira" "stubs/SolriRa" "stubs/ATM" "stubs/PortoSeguro" "stubs/InvoiCy" "stubs/SefSc" "stubs/BelreRen")
vpaths=("/" "/Services/WebRPT" "/Sefaz" "/EFrete" "/DbTrans" "/ApisulPef" "/Pamcard" "/Apisul" "/AngelLira" "/SolriRa" "/ATM"
        "/PortoSeguro" "/InvoiCy" "/SefSc" "/BelreRen")
# Applications that get the program's assemblies in bin/ (the SEFAZ, eFrete, DbTrans, Apisul PEF, Pamcard, Apisul,
# AngelLira, SolriRa, AT&M, Porto Seguro, InvoiCy, SEF/SC and BelreRen stand-ins use the framework's only).
bin_apps=("004_DrateVioVirtualServices/web" "stubs/WebRPT")
urls=("http://127.0.0.1:8080/DrateVioVirtual2.asmx?wsdl" "http://127.0.0.1:8080/Averbacao.asmx?wsdl"
      "http://127.0.0.1:8080/Services/WebRPT/ImpRPT.asmx?wsdl"
      "http://127.0.0.1:8080/Sefaz/NFe/NFeStatusServico4.asmx?wsdl" "http://127.0.0.1:8080/Sefaz/CTe/CteStatusServico.asmx?wsdl"
      "http://127.0.0.1:8080/Sefaz/MDFe/MDFeConsulta.asmx?wsdl" "http://127.0.0.1:8080/Sefaz/AN/NFeDistribuicaoDFe.asmx?wsdl"
      "http://127.0.0.1:8080/EFrete/PefService.asmx?wsdl" "http://127.0.0.1:8080/DbTrans/Rodocred.asmx?wsdl"
      "http://127.0.0.1:8080/ApisulPef/Integracao.asmx?wsdl"
      "http://127.0.0.1:8080/Pamcard/WSTransacional.asmx?wsdl" "http://127.0.0.1:8080/Pamcard/WSPamcardService.asmx?wsdl"
      "http://127.0.0.1:8080/Apisul/ApisulIntegracaoOBJ.asmx?wsdl" "http://127.0.0.1:8080/Apisul/ApisulConsultasOBJ.asmx?wsdl"
      "http://127.0.0.1:8080/Apisul/SMP.asmx?wsdl" "http://127.0.0.1:8080/AngelLira/WSImport.asmx?wsdl"
      "http://127.0.0.1:8080/ATM/ATMWebSvr.asmx?wsdl" "http://127.0.0.1:8080/PortoSeguro/portal.ashx"
      "http://127.0.0.1:80/SolriRa/SolriRa.asmx?wsdl" "http://127.0.0.1:8080/InvoiCy/recepcao.asmx?wsdl"
      "http://127.0.0.1:8080/SefSc/ValidadorDime.asmx?wsdl" "http://127.0.0.1:8080/BelreRen/MI_OB_VendorSystems_VendorTruck.asmx?wsdl")

# Stops the process of a pid file if it is still the program named (and not a reused pid).
stop_pid() { # pidfile name
    local pidfile="$1" name="$2" pid
    [ -f "$pidfile" ] || return 0
    pid="$(cat "$pidfile" 2>/dev/null || true)"
    if [ -n "$pid" ] && kill -0 "$pid" 2>/dev/null && tr '\0' ' ' < "/proc/$pid/cmdline" | grep -q "$name"; then
        kill "$pid" 2>/dev/null || true
        for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
        kill -0 "$pid" 2>/dev/null && kill -9 "$pid" 2>/dev/null || true
    fi
    rm -f "$pidfile"
}

stop_all() {
    stop_pid "$run/nginx.pid" nginx
    stop_pid "$run/fastcgi.pid" fastcgi-mono-server4
}

port_busy() { # port
    ss -Hltn "sport = :$1" 2>/dev/null | grep -q .
}

stop_all
[ "${1:-}" = stop ] && exit 0

for port in 80 8080 9180; do
    if port_busy "$port"; then
        echo "start-web.sh: port $port is already taken by another program:" >&2
        ss -Hltnp "sport = :$port" >&2 || true
        exit 1
    fi
done

command -v fastcgi-mono-server4 >/dev/null && command -v nginx >/dev/null || {
    echo "start-web.sh: nginx or fastcgi-mono-server4 is missing; run .ci/setup-web" >&2; exit 1; }
ls "$build"/*.dll >/dev/null 2>&1 || {
    echo "start-web.sh: no assemblies in $build; run 'dotnet build DrateVio.sln' first" >&2; exit 1; }

# Each application's bin/ gets the whole program's assemblies (DrateVio.dll holds the WebRPT
# messages; the rest is what DrateVio.Virtual.Services needs).
for app in "${bin_apps[@]}"; do
    rm -rf "${repo:?}/$app/bin"
    mkdir -p "$repo/$app/bin"
    cp "$build"/*.dll "$repo/$app/bin/"
done

# On failure: the servers' logs and the answer that came back (ASP.NET puts the compiler's or the
# runtime's error in the page), then both servers are stopped.
fail() { # message [url]
    echo "start-web.sh: $1" >&2
    for f in "$run"/logs/*.log; do
        echo "===== $f" >&2
        tail -n 40 "$f" >&2 || true
    done
    [ -n "${2:-}" ] && echo "===== answer of $2" >&2 &&
    curl -s --max-time 30 "$2" 2>&1 | sed -e '/<style/,/<\/style>/d' -e '/<script/,/<\/script>/d' \
        -e 's/<[^>]*>//g' -e '/^[[:space:]]*$/d' | head -n 60 >&2 || true
    stop_all
    exit 1
}

mkdir -p "$run/logs" "$run/temp"
: > "$run/logs/fastcgi.log"

# The FastCGI server in a session of its own; the shell writes its pid and execs the server
# (fastcgi-mono-server4 execs mono), so the pid file names the mono process.
# FileHelper keeps its temporary files under %temp%, which Linux does not set.
applications=""
for i in "${!apps[@]}"; do
    applications+="${applications:+,}${vpaths[$i]}:$repo/${apps[$i]}"
done
cd "$repo"
temp="${temp:-${TMPDIR:-/tmp}}" MONO_IOMAP=all setsid bash -c 'echo $$ > "$0"; exec "$@"' "$run/fastcgi.pid" \
    fastcgi-mono-server4 \
    --applications="$applications" \
    --socket=tcp:127.0.0.1:9180 --printlog --loglevels=Standard \
    >> "$run/logs/fastcgi.log" 2>&1 < /dev/null &
for _ in $(seq 1 50); do [ -s "$run/fastcgi.pid" ] && break; sleep 0.1; done

nginx -p "$run/" -c "$conf" -e "$run/logs/nginx-error.log" || fail "nginx did not start"

# Wait until every service hands out its WSDL, or its page (the Porto Seguro portal), the first request compiling each
# application.
deadline=$((SECONDS + 60))
for url in "${urls[@]}"; do
    while :; do
        code="$(curl -s -o /dev/null -w '%{http_code}' --max-time 30 "$url" || true)"
        [ "$code" = 200 ] && break
        if [ "$SECONDS" -ge "$deadline" ] || ! kill -0 "$(cat "$run/fastcgi.pid")" 2>/dev/null; then
            fail "$url does not answer (HTTP $code)" "$url"
        fi
        sleep 1
    done
done
echo "start-web.sh: serving on http://127.0.0.1:8080/ (DrateVioVirtual2.asmx, Averbacao.asmx, Services/WebRPT/ImpRPT.asmx, Sefaz/{NFe,CTe,MDFe,AN}/*.asmx, EFrete/*.asmx, DbTrans/Rodocred.asmx, ApisulPef/Integracao.asmx, Pamcard/*.asmx, Apisul/*.asmx, AngelLira/WSImport.asmx, SolriRa/SolriRa.asmx, ATM/ATMWebSvr.asmx, PortoSeguro/portal.ashx, InvoiCy/recepcao.asmx, SefSc/ValidadorDime.asmx, BelreRen/MI_OB_VendorSystems_VendorTruck.asmx), and on port 80 (SolriRa/SolriRa.asmx); logs in $run/logs"
