/*
 * Data-free marker attribute, for classes only and not inherited.
 */
using System;

[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class IGlooAttribute : Attribute {
	public IGlooAttribute() {
	}
}
