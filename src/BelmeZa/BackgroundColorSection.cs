using System;
using UnityEngine;

namespace BelmeZa
{
	/// <summary>
	/// Sets the GUI background colour until Dispose, which puts back the one that was in force
	/// before, so sections can be nested.
	/// </summary>
	public struct BackgroundColorSection : IDisposable
	{
		private Color m_PreviousBackgroundColor;

		public BackgroundColorSection(Color aColor)
		{
			m_PreviousBackgroundColor = GUI.backgroundColor;
			GUI.backgroundColor = aColor;
		}

		public void Dispose()
		{
			GUI.backgroundColor = m_PreviousBackgroundColor;
		}
	}
}
