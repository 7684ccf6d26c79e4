#!/usr/bin/env bash
# プログラムをビルドし、ダウンロードサービスのスタンドイン（stubs/fgd_service.py）を起動してから、
# プログラムを起動する（ディスプレイがなければXvfbの上で）。
set -euo pipefail
cd "$(dirname "$0")"

dotnet build src/FGDDownloader.csproj

python3 stubs/fgd_service.py &
stub=$!
trap 'kill $stub 2>/dev/null || true' EXIT

cd src/bin/Debug/net48
# DownloaderCommonLogicは保存先のパスを"\\"で組み立てるため、MonoではMONO_IOMAP=allが必要
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    mono FGDDownloader.exe
else
    xvfb-run -a -s "-screen 0 1280x900x24" mono FGDDownloader.exe
fi
