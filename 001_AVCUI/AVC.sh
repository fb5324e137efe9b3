#!/bin/sh
# Starts AVC.exe under Mono as a process named AVC. Mono names another Mono program after its runtime
# (mono-sgen), and a program it started itself after the runtime's path, so AVC.exe runs in a copy of the
# runtime named AVC, started from this script: the client library (MelveTro.VideoManager: StartAVC,
# IsAVCRunning, ShutdownAVCRequest) and AVC.exe's single-instance check find it by that name.
cd "$(dirname "$0")" || exit 1
[ -x AVC ] || cp "$(command -v mono-sgen)" AVC || exit 1
MONO_IOMAP=all ./AVC AVC.exe "$@" &
trap 'kill $!' INT TERM
wait $!
