using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
    /// <summary>
    /// Registers what the editor would hold (configs, prefabs, scenes), loads Splash and plays the script.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Configs.Register();
            Windows.Register();
            GameplayScene.Register();
            Scenes.Register();
            SceneManager.LoadScene("Splash");
            PlayScript.Run(args.Length > 0 ? File.OpenText(args[0]) : Console.In);
        }
    }
}
