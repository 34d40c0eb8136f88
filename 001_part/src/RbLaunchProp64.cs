using System;
using System.Runtime.InteropServices;

public class RbLaunchProp64
{
    [DllImport("shell32.dll", EntryPoint = "ShellExecuteEx", CharSet = CharSet.Auto)] static extern bool ShellExecuteEx(SHELLEXECUTEINFO lpExecInfo);

	public static void dispPropRun(string filepath)
	{
		SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
        info.cbSize = Marshal.SizeOf(info);
 		info.fMask = 12;
        info.lpVerb = "properties";
        info.lpFile = filepath + ":" + "\\";
        info.lpParameters ="readyboost";
        info.nShow = 11;
        ShellExecuteEx(info);
    }
	public static void startDispProp()
	{
        try{
        	int bytes = 0;
 			while((bytes = Console.In.Read()) != -1)
			{
				char  msg = Convert.ToChar(bytes);
				var test = new String(msg, 1);
				if(test.Contains("!"))//EOS Token
				{
					return;
				}
				dispPropRun(test);
			}
        }
        catch(Exception ioe){
        	Console.WriteLine(ioe.Message);
        }
 	}

    public static void Main(string[] args)
    {
    	if(args.Length > 0 && args[0].Contains("PiD"))
		{
        	startDispProp();
		
		}
    }
}
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)] public class SHELLEXECUTEINFO { public int cbSize = 60; public uint fMask = 0; public IntPtr hwnd = IntPtr.Zero; public string lpVerb = null; public string lpFile = null; public string lpParameters = null; public string lpDirectory = null; public int nShow = 0; public IntPtr hInstApp = IntPtr.Zero; public IntPtr lpIDList = IntPtr.Zero; public string lpClass = null; public IntPtr hkeyClass = IntPtr.Zero; public int dwHotKey = 0; public IntPtr hIcon = IntPtr.Zero; public IntPtr hProcess = IntPtr.Zero; }
