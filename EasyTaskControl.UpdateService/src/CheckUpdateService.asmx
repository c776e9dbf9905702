<%@ WebService Language="C#" CodeBehind="CheckUpdateService.asmx.cs" Class="EasyTaskControl.UpdateService.CheckUpdateService" %>
