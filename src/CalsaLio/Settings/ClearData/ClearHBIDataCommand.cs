using System.IO;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Settings.ClearData
{
    /// <summary>
    /// Deletes what the framework saved to files under the persistent data path.
    /// </summary>
    public class ClearHBIDataCommand : HCommand
    {
        public override void Execute()
        {
            string path = Application.persistentDataPath;
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }

            Directory.CreateDirectory(path);
        }
    }
}
