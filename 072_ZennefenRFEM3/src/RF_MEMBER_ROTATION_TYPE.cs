namespace Zennefen.RFEM3
{
}
