<%@ WebHandler Language="C#" Class="Cysafen.Knight.KnightWeb.Ashx.ServerMonitor" %>
