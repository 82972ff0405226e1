// Stand-in for DevExpress (not the maker's code): the skin registry, written from the NorroDor files that
// use it. The stand-in has one skin, the one Program.cs selects. See README.md.
using System;
using System.Collections.Generic;

namespace DevExpress.Skins
{
	public class SkinContainer
	{
		internal SkinContainer(string aSkinName)
		{
			SkinName = aSkinName;
		}

		public string SkinName { get; }
	}

	public class SkinManager
	{
		public static SkinManager Default { get; } = new SkinManager();

		public List<SkinContainer> Skins { get; } = new List<SkinContainer> { new SkinContainer("DevExpress Style") };

		public static void EnableFormSkins() { }
	}
}

namespace DevExpress.UserSkins
{
	public static class BonusSkins
	{
		public static void Register() { }
	}
}
