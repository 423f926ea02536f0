namespace UnityEngine.Advertisements {
	/// <summary>
	/// Outcome of showing a video ad; only Finished should be rewarded.
	/// </summary>
	public enum ShowResult
	{
		/// <summary>
		///   <para>The ad could not be shown.</para>
		/// </summary>
		Failed,
		/// <summary>
		///   <para>The user skipped to the end of the video. The developer should not reward the player.</para>
		/// </summary>
		Skipped,
		/// <summary>
		///   <para>The video was played to its end without the user skipping it. Reward the player.</para>
		/// </summary>
		Finished
	}
}
