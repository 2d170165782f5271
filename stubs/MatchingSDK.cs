// Stands in for the fingerprint matching SDK and its framework, which no package serves.
using PatternRecognition.FingerprintRecognition.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PatternRecognition.FingerprintRecognition.Core
{
    public class Minutia
    {
        public int X, Y;
    }

    public class MtripletsFeature : List<string> { }

    public static class ImageLoader
    {
        public static Bitmap LoadImage(string fileName) => new Bitmap(fileName);
    }
}

namespace FR.MatchingSDK
{
    public class MatchingSDK
    {
        public List<Minutia> ExtractMinutaeFromFingerprint(Bitmap image) =>
            (from y in Enumerable.Range(1, Math.Max(0, image.Height - 2))
             from x in Enumerable.Range(1, Math.Max(0, image.Width - 2))
             where image.GetPixel(x, y).R < 128
                 && Enumerable.Range(0, 9).Count(i => image.GetPixel(x - 1 + i % 3, y - 1 + i / 3).R < 128) is 2 or 4
             select new Minutia { X = x, Y = y }).ToList();

        public MtripletsFeature BuildMtripletsFeature(List<Minutia> minutiae)
        {
            var triplets = new MtripletsFeature();
            for (int i = 0; i + 2 < minutiae.Count; i++)
            {
                Minutia a = minutiae[i], b = minutiae[i + 1], c = minutiae[i + 2];
                triplets.Add($"{b.X - a.X},{b.Y - a.Y},{c.X - a.X},{c.Y - a.Y}");
            }
            return triplets;
        }

        public double MatchLantentPrint(MtripletsFeature latent, MtripletsFeature template) =>
            latent.Count == 0 ? 0 : (double)latent.Count(template.Contains) / latent.Count;
    }
}
