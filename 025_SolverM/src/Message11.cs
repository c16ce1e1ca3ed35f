/// <summary>
/// Message is an empty base; Message1 adds message text, Message2 adds message and lop.
/// </summary>
public  class Message
{
    public Message( ) { }
}


public class Message1:Message
{
    public string message { get;set; } 
    public Message1() : base() { }
}

public class Message2 : Message
{
    public string message { get; set; }
    public string lop { get; set; }
    public Message2() : base() { }
}
