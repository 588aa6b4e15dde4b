; Stands in for the silent-install response file shipped with the instrument's driver setup.
[InstallShield Silent]
Version=v7.00
File=Response File
[DlgOrder]
Dlg0=SdWelcome-0
Count=2
Dlg1=SdFinish-0
[SdWelcome-0]
Result=1
[SdFinish-0]
Result=1
