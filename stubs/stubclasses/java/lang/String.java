// Stand-in for the J2ME SDK's stub class library: the API that a sample MIDlet and ProGuard need.
package java.lang;

public final class String {
}
