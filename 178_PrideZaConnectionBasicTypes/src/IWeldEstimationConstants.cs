/*
 * Returns float parameter arrays, one float scalar and three int sizes. SecoundNeuronsB is the
 * only member that returns a single float.
 */
namespace PrideZa.ConnectionBasicTypes
{
    public interface IWeldEstimationConstants
    {
        float[] ConvolutionalFilterB();
        float[] ConvolutionalFilterW();
        float[] FirrstNeuronsB();
        float[] FirrstNeuronsW();
        float SecoundNeuronsB();
        float[] SecoundNeuronsW();
        int LengthOfConolutionalFilter();
        int NumberOfConvolutionalFilter();
        int NumberOfNeurons();
    }
}
