/*
 * Sends set and clear requests for a path's no-backup flag to one registered ICloudBackup, kept in
 * static state. Before registration, or after registering null, both calls do nothing.
 */
namespace BelmeZa {
	public static class CloudBackupUtil {

		//Variables
		private static ICloudBackup m_CloudBackupImpl;

		//Methods
		public static void SetCloudBackupImpl( ICloudBackup aCloudBackupImpl ) {
			// Replaces any earlier implementation, so later calls use only the latest.
			m_CloudBackupImpl = aCloudBackupImpl;
		}

		public static void SetNoBackupFlag(string aPath) {
			if( m_CloudBackupImpl != null ) {
				m_CloudBackupImpl.SetNoBackupFlag( aPath );
			}
		}

		public static void ResetNoBackupFlag(string aPath) {
			if( m_CloudBackupImpl != null ) {
				m_CloudBackupImpl.ResetNoBackupFlag( aPath );
			}
		}

		//Container
		public interface ICloudBackup {

			//Methods
			void SetNoBackupFlag(string aPath);
			void ResetNoBackupFlag(string aPath);
		}
	}
}
