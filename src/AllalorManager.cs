/*
 * Attribute for classes only, not inherited; m_MainManager is false unless the constructor
 * receives true.
 */
using UnityEngine;
using System;

[AttributeUsage( AttributeTargets.Class, Inherited = false)]
public sealed class AllalorManager : Attribute {
	public bool m_MainManager;

	public AllalorManager(bool a_MainManager) {
		m_MainManager 	= a_MainManager;
	}

	public AllalorManager() {
		m_MainManager 	= false;
	}
}
