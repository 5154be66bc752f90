using System;
using UnityEngine;

namespace BelmeZa
{
	/// <summary>
	/// Sets the GUI content colour until Dispose, which puts back the one that was in force
	/// before, so sections can be nested.
	/// </summary>
	public struct ContentColorSection : IDisposable
	{
		private Color m_PreviousContentColor;

		public ContentColorSection(Color aColor)
		{
			m_PreviousContentColor = GUI.contentColor;
			GUI.contentColor = aColor;
		}

		public void Dispose()
		{
			GUI.contentColor = m_PreviousContentColor;
		}
	}
}
