/*
 * Holds the mod's name, author, version and build constants, with the company and download link
 * left null.
 */
using System;

namespace B_BombsMonobehaviours
{
    public static class BuildInfo
    {
        public const string Name = "B-Bombs Monobehaviours";
        public const string Author = "Lantevel";
        public const string Company = null;
        public const string Version = "1.0.0";
        public const string DownloadLink = null;
    }
}
