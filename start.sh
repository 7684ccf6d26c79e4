#!/usr/bin/env bash
# プログラムをビルドして起動する（ディスプレイがなければXvfbの上で）。
set -euo pipefail
cd "$(dirname "$0")"

dotnet build src/FGDDownloader.csproj
cd src/bin/Debug/net48
# DownloaderCommonLogicは保存先のパスを"\\"で組み立てるため、MonoではMONO_IOMAP=allが必要
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono FGDDownloader.exe
else
    exec xvfb-run -a -s "-screen 0 1280x900x24" mono FGDDownloader.exe
fi
