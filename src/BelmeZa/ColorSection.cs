using System;
using UnityEngine;

namespace BelmeZa
{
	/// <summary>
	/// Sets the GUI colour until Dispose, which puts back the one that was in force before, so
	/// sections can be nested.
	/// </summary>
	public struct ColorSection : IDisposable
	{
		private Color m_PreviousColor;

		public ColorSection(Color aColor)
		{
			m_PreviousColor = GUI.color;
			GUI.color = aColor;
		}

		public void Dispose()
		{
			GUI.color = m_PreviousColor;
		}
	}
}
