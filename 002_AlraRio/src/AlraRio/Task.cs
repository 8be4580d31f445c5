using System;

namespace AlraRio
{
	/// <summary>
	/// Base for AlraRio tasks. Run throws unless a subclass overrides it.
	/// </summary>
	public class Task
	{
		public virtual  void   Run()
		{
			throw new System.InvalidOperationException("Not Implement");
		}
	};
}
