/*
 * Checks that CloudBackupUtil sends each flag call only to the hook set at that moment. A call
 * made before any hook, or after setting null, must not throw and must reach neither recorder.
 * After a swap, later calls go to the new hook.
 */
using System.Collections.Generic;
using BelmeZa;
using Xunit;

public class CloudBackupUtilTests
{
	private class RecordingBackup : CloudBackupUtil.ICloudBackup
	{
		public readonly List<string> m_Calls = new List<string>();

		public void SetNoBackupFlag(string aPath)
		{
			m_Calls.Add("set " + aPath);
		}

		public void ResetNoBackupFlag(string aPath)
		{
			m_Calls.Add("reset " + aPath);
		}
	}

	[Fact]
	public void FlagsGoToTheHookSetAndNowhereWithoutOne()
	{
		CloudBackupUtil.SetNoBackupFlag("before");
		RecordingBackup first = new RecordingBackup();
		RecordingBackup second = new RecordingBackup();

		CloudBackupUtil.SetCloudBackupImpl(first);
		CloudBackupUtil.SetNoBackupFlag("save.dat");
		CloudBackupUtil.SetCloudBackupImpl(second);
		CloudBackupUtil.ResetNoBackupFlag("save.dat");
		CloudBackupUtil.SetCloudBackupImpl(null);
		CloudBackupUtil.SetNoBackupFlag("after");

		Assert.Equal(new[] { "set save.dat" }, first.m_Calls);
		Assert.Equal(new[] { "reset save.dat" }, second.m_Calls);
	}
}
