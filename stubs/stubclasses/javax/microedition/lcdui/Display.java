// Stand-in for the J2ME SDK's stub class library: the API that a sample MIDlet and ProGuard need.
package javax.microedition.lcdui;

import javax.microedition.midlet.MIDlet;

public class Display {
    public static Display getDisplay(MIDlet m) { return null; }

    public void setCurrent(Displayable nextDisplayable) {}
}
