/*
 * Checks IglooPath's constants, its project- and Resources-relative forms, how files and folders
 * are told apart, extension removal and resource loading. A path that does not exist is judged by
 * its name. One on disk is judged by what it is, so a dotted folder is a folder and an
 * extensionless file is a file.
 */
using System.IO;
using BelmeZa;
using Xunit;

// Every path test stands in this one class, since the LoadResource test changes the working
// directory and xunit runs classes side by side.
public class IglooPathTests
{
	[Fact]
	public void ConstantsAndProjectRelativePaths()
	{
		Assert.Equal(Path.Combine("Library", "Engine"), IglooPath.LIBRARY_ENGINE);
		Assert.True(IglooPath.LIBRARY_ENGINE.IsSet);
		Assert.False(IglooPath.EMPTY.IsSet);
		// An empty base path counts as unset, even with a prefix and a suffix around it.
		Assert.False(new IglooPath("prefix", string.Empty, "suffix").IsSet);

		IglooPath projectRelative = new IglooPath("prefix", "Art", "suffix").ProjectRelative();
		// The prefix is dropped, and the base path and suffix are placed under Assets/_iGloo.
		Assert.Equal(Path.Combine("Assets", "_iGloo", "Art", "suffix"), projectRelative.ToString());
	}

	[Fact]
	public void ResourcesRelativeKeepsWhatFollowsTheResourcesFolder()
	{
		Assert.True(IglooPath.RDATA_CONFIG.IsResources());
		// Only what follows the Resources folder is kept, joined with forward slashes. A path with
		// no Resources folder gives EMPTY.
		Assert.Equal("iGlooResources/RData/RData.asset", IglooPath.RDATA_CONFIG.ResourcesRelative().ToString());

		Assert.False(IglooPath.ASSET_IMPORTER_CONFIG.IsResources());
		Assert.Equal(IglooPath.EMPTY, IglooPath.ASSET_IMPORTER_CONFIG.ResourcesRelative());
	}

	[Fact]
	public void MissingPathsAreJudgedByNameAndPresentOnesFromDisk()
	{
		IglooPath missingFile = new IglooPath("no/such/RData.asset");
		Assert.True(missingFile.IsFile());
		Assert.False(missingFile.IsFolder());
		Assert.Equal("RData", missingFile.FileName());
		Assert.Equal(".asset", missingFile.ExtensionWithDot());
		Assert.Equal("no/such/RData", missingFile.RemoveExtension().ToString());
		Assert.True(new IglooPath("no/such/folder").IsFolder());

		string root = Directory.CreateTempSubdirectory().FullName;
		try
		{
			IglooPath dottedFolder = new IglooPath(Directory.CreateDirectory(Path.Combine(root, "folder.d")).FullName);
			Assert.True(dottedFolder.IsFolder());
			Assert.False(dottedFolder.HasExtension());
			Assert.Equal(string.Empty, dottedFolder.FileName());
			Assert.Equal(dottedFolder.ToString(), dottedFolder.RemoveExtension().ToString());

			string plainFile = Path.Combine(root, "plain");
			File.WriteAllText(plainFile, string.Empty);
			Assert.True(new IglooPath(plainFile).IsFile());
			Assert.False(new IglooPath(plainFile).IsFolder());
		}
		finally
		{
			Directory.Delete(root, true);
		}
	}

	[Fact]
	public void RemoveExtensionKeepsThePrefixAndFoldsInTheSuffix()
	{
		// The extension is stripped from the suffix and the rest is joined onto the base path.
		// This leaves the suffix empty and the prefix untouched.
		IglooPath removed = new IglooPath("prefix", "base", "RData.asset").RemoveExtension();
		Assert.Equal("prefix", removed.Prefix);
		Assert.Equal(Path.Combine("base", "RData"), removed.BasePath);
		Assert.Equal(string.Empty, removed.Suffix);
	}

	[Fact]
	public void LoadResourceFindsTheAssetUnderAssetsResources()
	{
		string previous = Directory.GetCurrentDirectory();
		string root = Directory.CreateTempSubdirectory().FullName;
		try
		{
			Directory.SetCurrentDirectory(root);
			// With no Assets folder yet, nothing is found. After the file is written under a
			// nested Resources folder it is found, while a config outside Resources still loads
			// nothing.
			Assert.Null(IglooPath.LoadResource<UnityEngine.Object>(IglooPath.RDATA_CONFIG));

			string asset = Path.Combine(root, "Assets", "_iGloo", "Shared", "Resources", "iGlooResources", "RData", "RData.asset");
			Directory.CreateDirectory(Path.GetDirectoryName(asset));
			File.WriteAllText(asset, string.Empty);
			Assert.NotNull(IglooPath.LoadResource<UnityEngine.Object>(IglooPath.RDATA_CONFIG));
			Assert.Null(IglooPath.LoadResource<UnityEngine.Object>(IglooPath.ASSET_IMPORTER_CONFIG));
		}
		finally
		{
			Directory.SetCurrentDirectory(previous);
			Directory.Delete(root, true);
		}
	}
}
