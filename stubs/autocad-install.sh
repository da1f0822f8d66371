#!/usr/bin/env bash
# Stand-in for AutoCAD and the AlviFen installer, which are not on this machine: it lays out under DIR
# what they would leave behind, with their keys in Mono's registry at DIR/registry.
# Use: stubs/autocad-install.sh DIR, then start the set-up tool with MONO_REGISTRY_PATH=DIR/registry.
set -euo pipefail
[ $# -eq 1 ] || { echo "usage: $0 DIR" >&2; exit 2; }
mkdir -p "$1"
dir=$(cd "$1" && pwd)

# The AlviFen install folder: VelviZa.dll is this project's build of the ribbon; the other files belong to
# parts outside this project, so they are placeholders.
mkdir -p "$dir/AlviFen/bin/2013" "$dir/AlviFen/bin/2018" "$dir/AutoCAD 2018/Support" "$dir/AutoCAD 2014/Support"
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/VelviZa/VelviZa.csproj" --nologo -v q >&2
for f in bin/2013/VelviZa.dll bin/2018/VelviZa.dll; do
  cp "$root/VelviZa/bin/Debug/net48/VelviZa.dll" "$dir/AlviFen/$f"
done
for f in bin/ObleRix.AlviFen.Resources.x64.dll bin/ObleRix.AlviFen.ResourcesMgd.x64.dll bin/sntlconfig.xml bin/SecureUpdate.dll; do
  echo "placeholder for $f" > "$dir/AlviFen/$f"
done

# Two supported products, one release the set-up tool does not know, and the AlviFen install key.
DIR="$dir" MONO_REGISTRY_PATH="$dir/registry" csharp -e '
var dir = Environment.GetEnvironmentVariable("DIR");
Action<string, string, string> product = (path, name, folder) => {
    using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Autodesk\AutoCAD\" + path)) {
        key.SetValue("ProductName", name);
        key.SetValue("AcadLocation", System.IO.Path.Combine(dir, folder));
    }
};
product(@"R22.0\ACAD-1001:409", "AutoCAD 2018", "AutoCAD 2018");
product(@"R19.1\ACAD-D001:409", "AutoCAD 2014", "AutoCAD 2014");
product(@"R23.0\ACAD-2001:409", "AutoCAD 2019", "AutoCAD 2019");
using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ObleRix\AlviFen")) {
    key.SetValue("InstallFolder", System.IO.Path.Combine(dir, "AlviFen"));
}
'
echo "AutoCAD stand-in laid out in $dir; registry: MONO_REGISTRY_PATH=$dir/registry"
