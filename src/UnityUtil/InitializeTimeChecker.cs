/*
 * Returns the app process's elapsed CPU time in seconds, read from Android's
 * android.os.Process.getElapsedCpuTime in milliseconds.
 */
using System.Diagnostics;
using UnityEngine;

namespace UnityUtil
{

/// <summary>
/// アプリ起動からのCPU時間を取得して、処理開始の時間が延びて無いかチェックする。
/// </summary>
public class InitializeTimeChecker
{
	public static float GetCpuSecFromAppBoot()
	{
		var process = new AndroidJavaClass("android.os.Process");
		long msec = process.CallStatic<long>("getElapsedCpuTime");
		return msec * 0.001f;
	}
}
}
