/*
 * Composer tied to the Twitter service type; everything else is inherited from
 * SocialShareComposerBase.
 */
namespace VoxelBusters.NativePlugins
{
    /// <summary>
	/// Twitter specific composer.
	/// </summary>
	public class TwitterShareComposer : SocialShareComposerBase 
	{
		#region Constructors

		public TwitterShareComposer() : base(Internal.eSocialServiceType.TWITTER)
		{
		} 

		#endregion
	}
}
