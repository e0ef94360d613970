/*
 * Holds one AS_Environment reference in a static field, which every caller shares.
 */
using UnityEngine;

public static class AS_SniperKit
{
	public static AS_Environment Environment;
}
