namespace GALVENO.GraphlorlaNex
{
  /// <summary>
  /// A named layer of the scene.
  /// </summary>
  public class Layer : ILayer
  {
    public Layer(int id, string name)
    {
      Id = id;
      Name = name;
    }

    public int Id { get; set; }
    public string Name { get; set; }
  }
}
