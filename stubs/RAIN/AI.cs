// Stand-in for the RAIN AI plug-in's AI: on or off, with its working memory.
namespace RAIN.Core;

public class AI {
	public bool IsActive;
	public WorkingMemory WorkingMemory = new WorkingMemory();
}
