namespace tk2dRuntime {
	/// <summary>
	/// Tells whether an object uses a given sprite collection, and forces it to rebuild.
	/// </summary>
	public interface ISpriteCollectionForceBuild {
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}
