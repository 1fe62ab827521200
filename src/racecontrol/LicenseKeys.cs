/*
 * Holds an RSA public key as a .NET RSAKeyValue XML string with a Base64 modulus and exponent, a
 * form an RSA provider can load through FromXmlString.
 */
namespace racecontrol
{
    public static class LicenseKeys
    {
        public const string PublicKeyXml =
            "<RSAKeyValue>\n" +
            "<Modulus>vV86rwmkifMVBCqjIcX4InS07Nx1pf65wlFjDQKMv2geD2ubEtxvEnaZbvpW/zg3Od8UaFifLu/CSe/Sfd53RyHtbRu0nIgtcIP5AS074audaTkEXGM5xOlKnZ/2/g63SfNo8NeNWO0VXTHFzglyzTrhVIRPqg+VVYK8aYZwppR4k671oLQz50bN4E3OhuZ2RZErssC4B9OCbeQ0aNDYqXLiTJlD/b72epDVXt4GtcyNTMw4PHoj5PqghTNMExaz6G7rPtMe68QfrpRTAbEpcLTyxp0nZ/5IJwxhBY64Wu1E/auj795JXW4emOq7nHK8WNTbmNxWWZtPpdrS02AkeQ==</Modulus>\n" +
            "<Exponent>AQAB</Exponent>\n" +
            "</RSAKeyValue>";
    }
}
