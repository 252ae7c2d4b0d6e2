// The program's shared types, for the files in namespace VELSANIX that use them unqualified.
global using VELSANIX.GlobalData;
global using VELSANIX.GlobalData.Connection;
global using VELSANIX.Progress;
