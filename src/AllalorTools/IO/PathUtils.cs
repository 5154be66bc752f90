namespace AllalorTools.IO
{
	public static class PathUtils
	{
		/// <summary>
		/// Relative paths resolve against the working directory, as Directory.Exists and
		/// File.Exists do, so the entry found there is the one read.
		/// </summary>
		public static string GetFullPath(string aPath)
		{
			return System.IO.Path.GetFullPath(aPath);
		}
	}
}
