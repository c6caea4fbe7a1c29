# Host setup for Simple Memo under Mono on Linux, standing in for what Windows always has.
# Sourced from the project's root by the README's commands and by .ci/run.
# - MONO_IOMAP=all: the code builds paths with '\' ("data\\"), as Windows takes them.
# - FONTCONFIG_FILE: stubs/fonts.conf makes the default font "굴림" exist.
# - The registry key HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Run (settings OK writes the
#   start-with-system value there) exists on Windows; Mono keeps the registry in folders.
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/stubs/fonts.conf"
run_key=/etc/mono/registry/LocalMachine/software/microsoft/windows/currentversion/run
mkdir -p "$run_key" 2>/dev/null || sudo mkdir -p "$run_key"
