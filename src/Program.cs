/*
 * Compares two fingerprint images named by the first two command-line arguments and prints the
 * match result to standard output as JSON. Each image is reduced to minutiae, then to triplet
 * features, and the first image's features are matched as the latent print against the second's as
 * the template.
 */
using FR.MatchingSDK;
using Newtonsoft.Json;
using PatternRecognition.FingerprintRecognition.Core;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PrintMatchMaking
{
    class Program
    {
        static void Main(string[] args)
        {
            MatchingSDK matchingSDK = new MatchingSDK();
            // With fewer than two arguments, indexing args throws IndexOutOfRangeException before
            // any matching starts.
            Bitmap image1 = ImageLoader.LoadImage(args[0]);
            Bitmap image2 = ImageLoader.LoadImage(args[1]);

            List<Minutia> minutae1 = matchingSDK.ExtractMinutaeFromFingerprint(image1);
            List<Minutia> minutae2 = matchingSDK.ExtractMinutaeFromFingerprint(image2);
            MtripletsFeature latentTripletsFeatures = matchingSDK.BuildMtripletsFeature(minutae1);
            MtripletsFeature templateTripletsFeatures = matchingSDK.BuildMtripletsFeature(minutae2);
            // Argument order matters: the first image is passed as the latent print and the second
            // as the template.
            var result = matchingSDK.MatchLantentPrint(latentTripletsFeatures, templateTripletsFeatures);
            
            string response = JsonConvert.SerializeObject(result);
            Console.WriteLine(response);
        }
    }
}
