namespace SpriteLampBackend
{
	/// <summary>
	/// A cell position in the depth editor's grid.
	/// </summary>
	public class Coordinate
	{
		public int x;
		public int y;

		public Coordinate(int x, int y)
		{
			this.x = x;
			this.y = y;
		}
	}
}
