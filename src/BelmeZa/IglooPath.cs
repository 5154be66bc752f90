/*
 * Represents a path as a prefix, base path and suffix joined with Path.Combine, plus named
 * locations built from one another. The extension class moves a path under Assets and _iGloo and
 * finds the part after a Resources folder. It tells files from folders by asking the file system
 * when the path exists and by whether it has an extension when it does not. LoadResource chains
 * these steps to turn a path into a Resources.Load call.
 */
using System.IO;
using System.Runtime.CompilerServices;
using AllalorTools.IO;
using UnityEngine;

namespace BelmeZa
{
	public struct IglooPath
	{
		/// <summary>
		/// Static readonly fields initialise in textual order, so each field may build only on
		/// fields declared above it, as LIBRARY_ENGINE does with LIBRARY.
		/// </summary>
		public static readonly IglooPath ART = new IglooPath("Art");
		public static readonly IglooPath LIBRARY = new IglooPath("Library");
		public static readonly IglooPath LIBRARY_ENGINE = new IglooPath(IglooPath.LIBRARY, "Engine");
		public static readonly IglooPath LIBRARY_EDITOR = new IglooPath(IglooPath.LIBRARY, "Editor");
		public static readonly IglooPath PACKAGE = new IglooPath("Packages");
		public static readonly IglooPath GIZMOS = new IglooPath("Gizmos");
		public static readonly IglooPath RESOURCES = new IglooPath("Shared\\Resources\\iGlooResources");
		public static readonly IglooPath EDITOR = new IglooPath("Shared\\Editor");
		public static readonly IglooPath SCRIPT = new IglooPath("Shared\\Scripts");
		public static readonly IglooPath TEMP = new IglooPath("..\\..\\Temp");
		public static readonly IglooPath EXTERNAL = new IglooPath("..\\..\\Igloo_External");
		/// <summary>
		/// Create flattens the base into a single BasePath, so these paths have an empty Prefix and
		/// Suffix.
		/// </summary>
		public static readonly IglooPath ATLAS_MAKER_EDITOR_CONFIG = IglooPathExtension.Create(IglooPath.EDITOR, "AtlasMaker\\AtlasMakerEditorConfig.asset");
		public static readonly IglooPath ATLAS_MAKER_EDITOR_SCRIPTS = IglooPathExtension.Create(IglooPath.EDITOR, "AtlasMaker");
		public static readonly IglooPath ATLAS_MAKER_RUNTIME_SCRIPTS = IglooPathExtension.Create(IglooPath.SCRIPT, "AtlasMaker");
		public static readonly IglooPath ASSET_IMPORTER_CONFIG = IglooPathExtension.Create(IglooPath.EDITOR, "AssetImporter\\AssetImporterConfig.asset");
		public static readonly IglooPath ASSET_BUNDLE_CONFIG = IglooPathExtension.Create(IglooPath.EDITOR, "AssetBundle\\AssetBundleConfig.asset");
		public static readonly IglooPath RDATA_CONFIG = IglooPathExtension.Create(IglooPath.RESOURCES, "RData\\RData.asset");
		public static readonly IglooPath SCREEN_RESOLUTION_CONFIG = IglooPathExtension.Create(IglooPath.RESOURCES, "Resolution\\ResolutionConfig.asset");
		public static readonly IglooPath RESOLUTION_EDITOR_SCRIPT = IglooPathExtension.Create(IglooPath.EDITOR, "Resolution\\ResolutionEditor.cs");
		public static readonly IglooPath MULTISPRITE_CONFIG = IglooPathExtension.Create(IglooPath.RESOURCES, "MultiSprite\\MultiSpriteConfig.asset");
		public static readonly IglooPath MULTISPRITE_SHADER = IglooPathExtension.Create(IglooPath.RESOURCES, "Multisprite\\IWAShader.shader");
		public static readonly IglooPath MULTISPRITE_EXPORTER = IglooPathExtension.Create(IglooPath.EXTERNAL, "IWExporter");
		public static readonly IglooPath LOG_4_NET_CONFIG = IglooPathExtension.Create(IglooPath.RESOURCES, "Log4Net\\UnityEditorConfigurator.asset");
		public static readonly IglooPath SCREEN_MANAGER_LAYER = IglooPathExtension.Create(IglooPath.RESOURCES, "ScreenManager\\Layers.asset");
		public static readonly IglooPath STRIPPING_TOOL = IglooPathExtension.Create(IglooPath.EXTERNAL, "Stripping Tool\\UnityLinkXmlGenerator.exe");
		/// <summary>
		/// An empty base path leaves IsSet false; ResourcesRelative returns this when no Resources
		/// folder is found.
		/// </summary>
		public static readonly IglooPath EMPTY = new IglooPath(string.Empty);

		public string Prefix { get; private set; }
		public string BasePath { get; private set; }
		public string Suffix { get; private set; }
		public string CurrentPath { get; private set; }

		/// <summary>
		/// True only when BasePath is non-empty; Prefix and Suffix do not count.
		/// </summary>
		public bool IsSet { get; private set; }

		/// <summary>
		/// The this() call zero-fills the auto-property backing fields, which a struct constructor
		/// must do before assigning them.
		/// </summary>
		public IglooPath(string aPrefix, string aBasePath, string aSuffix) : this()
		{
			this.Prefix = aPrefix;
			this.BasePath = aBasePath;
			this.Suffix = aSuffix;

			
			// With an empty Prefix and Suffix, Path.Combine returns BasePath unchanged, so new
			// IglooPath("Art") has CurrentPath "Art".
			this.CurrentPath = Path.Combine(this.Prefix, Path.Combine(this.BasePath, this.Suffix));
			this.IsSet = !string.IsNullOrEmpty(this.BasePath);
		}

		/// <summary>
		/// The created IglooPath reaches the single-string constructor through the implicit string
		/// conversion, so the result holds one BasePath such as Library joined with Engine.
		/// </summary>
		public IglooPath(IglooPath aBasePath, string aPath)
			: this(aBasePath.Create(aPath))
		{
			
		}

		public IglooPath(string aBasePath)
			: this(string.Empty, aBasePath, string.Empty)
		{
			
		}

		public override string ToString()
		{
			return this.CurrentPath;
		}

		public static implicit operator string(IglooPath a)
		{
			return a.CurrentPath;
		}

		/// <summary>
		/// Returns null for a path outside a Resources folder. Otherwise it loads the part after
		/// Resources with the extension removed, which is the form Resources.Load takes.
		/// </summary>
		public static T LoadResource<T>(IglooPath aPath) where T : Object
		{
			if (!aPath.IsResources())
			{
				return null;
			}
			return UnityEngine.Resources.Load<T>(aPath.ResourcesRelative().RemoveExtension());
		}
		
	}

	public static class IglooPathExtension
	{
		private const string BASE_IGLOO_RELATIVE_PATH = "_iGloo";
		private static string s_AbsolutePath = string.Empty;
		private static string s_RelativeProjectPath = string.Empty;

		private static string ProjectRelativePath
		{
			get
			{
				// Built once as Assets joined with _iGloo, then reused.
				return !string.IsNullOrEmpty(s_RelativeProjectPath) ? s_RelativeProjectPath : (s_RelativeProjectPath = Path.Combine("Assets", BASE_IGLOO_RELATIVE_PATH));
			}
		}

		public static IglooPath ProjectRelative(this IglooPath aPath)
		{
			// Keeps BasePath and Suffix but replaces Prefix, so any earlier prefix is dropped.
			return new IglooPath(ProjectRelativePath, aPath.BasePath, aPath.Suffix);
		}

		public static IglooPath ResourcesRelative(this IglooPath aPath)
		{
			// Slashes are normalised so that the search for /Resources/ also works on paths built
			// with backslashes. For RDATA_CONFIG,
			// Assets/_iGloo/Shared/Resources/iGlooResources/RData/RData.asset yields
			// iGlooResources/RData/RData.asset.
			string relativePath = aPath.ProjectRelative().UseSlash();
			
			int index = relativePath.IndexOf("/Resources/", System.StringComparison.Ordinal);
			if (index == -1)
			{
				return IglooPath.EMPTY;
			}
			index += "/Resources/".Length;
			int subLength = relativePath.Length - index;
			return new IglooPath(relativePath.Substring(index, subLength));
		}

		public static bool IsResources(this IglooPath aPath)
		{
			return aPath.ProjectRelative().UseSlash().Contains("/Resources/");
		}

		public static bool IsFolder(this IglooPath aPath)
		{
			return aPath.IsSet && IsFolder(aPath.ToString());
		}

		public static bool IsFolder(string aPath)
		{
			// When the path is not on disk, which includes the web player where Exists returns
			// false, a path without an extension is taken to be a folder.
			if (!Exists(aPath))
			{
				return !Path.HasExtension(aPath);
			}
			FileAttributes attr = File.GetAttributes(PathUtils.GetFullPath(aPath));
			return (attr & FileAttributes.Directory) == FileAttributes.Directory;
		}

		public static bool IsFile(this IglooPath aPath)
		{
			return aPath.IsSet && IsFile(aPath.ToString());
		}

		public static bool IsFile(string aPath)
		{
			if (!Exists(aPath))
			{
				return Path.HasExtension(aPath);
			}
			// An existing path is a file exactly when it is not a folder.
			return !IsFolder(aPath);
		}

		public static bool Exists(string aPath)
		{
			if (Application.isWebPlayer)
			{
				return false;
			}
			return Directory.Exists(aPath) || File.Exists(aPath);
		}

		public static IglooPath Create(this IglooPath aBasePath, string aPath)
		{
			// aBasePath converts to its CurrentPath, so any prefix and suffix become part of the
			// new BasePath.
			return new IglooPath(Path.Combine(aBasePath, aPath));
		}

		public static IglooPath Copy(this IglooPath aPath)
		{
			return new IglooPath(aPath.Prefix, aPath.BasePath, aPath.Suffix);
		}

		public static IglooPath RemoveExtension(this IglooPath aPath)
		{
			if (!aPath.IsFolder() && aPath.HasExtension())
			{
				// Rebuilds from the joined base path and suffix with the extension removed, keeps
				// Prefix and leaves Suffix empty.
				return new IglooPath(aPath.Prefix, aPath.BasePathAndSuffix().Replace(aPath.ExtensionWithDot(), string.Empty), string.Empty);
			}
			return aPath.Copy();
		}

		public static string BasePathAndSuffix(this IglooPath aPath)
		{
			return Path.Combine(aPath.BasePath, aPath.Suffix);
		}

		public static string FileName(this IglooPath aPath)
		{
			if (!aPath.IsFile())
			{
				return string.Empty;
			}
			return Path.GetFileNameWithoutExtension(aPath);
		}

		public static string ExtensionWithDot(this IglooPath aPath)
		{
			if (!aPath.HasExtension())
			{
				return string.Empty;
			}
			return Path.GetExtension(aPath);
		}

		public static bool HasExtension(this IglooPath aPath)
		{
			// The path must count as a file first, so an existing folder whose name contains a dot
			// reports no extension.
			return aPath.IsFile() && aPath.IsSet && Path.HasExtension(aPath);
		}

		public static string Replace (this IglooPath aPath, char aReplace, char aReplacement)
		{
			return aPath.CurrentPath.Replace(aReplace, aReplacement);
		}

		public static string UseSlash (this IglooPath aPath)
		{
			// Returns CurrentPath with backslashes turned into forward slashes; the struct itself
			// is unchanged.
			return aPath.Replace('\\', '/');
		}
	}
}
