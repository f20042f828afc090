-- The report catalogue of the Reporting Services stand-in (stubs/Reporting.cs): folders and reports
-- under /<Application.InstanceName> (Web.config: Gambling), one folder per report line the program
-- knows (Constants and AuthorizationHelper: Generales, Apuestas Deportivas, Loteria, Máquinas
-- Tragamonedas, Recargas). A report is a T-SQL query run through the program's SQL Server connection
-- with its parameters as @NAME; Parameters lists them as "Name:Type:Prompt" separated by ';' (Type as
-- ParameterTypeEnum), named as ReportsHelper/UIHelper know them so the report page offers the right
-- control (MONTH, YEAR, SPORTBOOK, OPTIONALSPORTBOOK, OPTIONALSTORINGCENTER, OPTIONALLOTTO, MACHINETYPE;
-- 0 in an OPTIONAL... parameter means all). Report names are unique across folders (the report page
-- finds a report by name). Hidden reports are not rendered as HTML, only exported.
set search_path = dbo, pg_catalog, public;

create table dbo."ReportCatalog" (
  "Path" citext primary key,
  "Name" citext not null,
  "Type" citext not null,
  "Description" citext,
  "Hidden" boolean not null default false,
  "Query" text,
  "Parameters" text
);

insert into dbo."ReportCatalog" ("Path", "Name", "Type") values
  ('/Gambling/Generales', 'Generales', 'Folder'),
  ('/Gambling/Apuestas Deportivas', 'Apuestas Deportivas', 'Folder'),
  ('/Gambling/Loteria', 'Loteria', 'Folder'),
  ('/Gambling/Máquinas Tragamonedas', 'Máquinas Tragamonedas', 'Folder'),
  ('/Gambling/Recargas', 'Recargas', 'Folder');

insert into dbo."ReportCatalog" ("Path", "Name", "Type", "Description", "Hidden", "Query", "Parameters") values
('/Gambling/Generales/IngresosGastos', 'IngresosGastos', 'Report', 'Ingresos y gastos por banca', false,
$$SELECT sb.[Name] AS [Banca],
       COALESCE((SELECT SUM(d.[Amount]) FROM [dbo].[AccIncomeDetails] d JOIN [dbo].[AccAggregateIncomes] a ON a.[Id] = d.[AggregateIncomeId]
                 WHERE a.[SportBookId] = sb.[Id] AND d.[Status] <> 0 AND MONTH(a.[Date]) = @MONTH AND YEAR(a.[Date]) = @YEAR), 0) AS [Ingresos],
       COALESCE((SELECT SUM(d.[Amount]) FROM [dbo].[AccExpenseDetails] d JOIN [dbo].[AccAggregateExpenses] a ON a.[Id] = d.[AggregateExpenseId]
                 WHERE a.[SportBookId] = sb.[Id] AND d.[Status] <> 0 AND MONTH(a.[Date]) = @MONTH AND YEAR(a.[Date]) = @YEAR), 0) AS [Gastos]
FROM [dbo].[BanSportBooks] sb
WHERE sb.[Status] <> 0 AND (@OPTIONALSTORINGCENTER = 0 OR sb.[StoringCenterId] = @OPTIONALSTORINGCENTER)
ORDER BY sb.[Name]$$,
'MONTH:Integer:Mes;YEAR:Integer:Año;OPTIONALSTORINGCENTER:Integer:Centro de acopio'),

('/Gambling/Generales/GastosPorCodigo', 'GastosPorCodigo', 'Report', 'Gastos por código', false,
$$SELECT c.[Detail] AS [Código], COUNT(*) AS [Partidas], SUM(d.[Amount]) AS [Monto]
FROM [dbo].[AccExpenseDetails] d
JOIN [dbo].[AccExpenseCodes] c ON c.[Id] = d.[ExpenseCodeId]
JOIN [dbo].[AccAggregateExpenses] a ON a.[Id] = d.[AggregateExpenseId]
WHERE d.[Status] <> 0 AND MONTH(a.[Date]) = @MONTH AND YEAR(a.[Date]) = @YEAR
  AND (@OPTIONALSPORTBOOK = 0 OR a.[SportBookId] = @OPTIONALSPORTBOOK)
GROUP BY c.[Detail]
ORDER BY c.[Detail]$$,
'MONTH:Integer:Mes;YEAR:Integer:Año;OPTIONALSPORTBOOK:Integer:Banca'),

('/Gambling/Apuestas Deportivas/VentasDeportivas', 'VentasDeportivas', 'Report', 'Ventas de apuestas deportivas por banca', false,
$$SELECT sb.[Name] AS [Banca], COUNT(b.[Id]) AS [Tickets], COALESCE(SUM(b.[BetAmmount]), 0) AS [Apostado], COALESCE(SUM(b.[PayAmmount]), 0) AS [A pagar]
FROM [dbo].[BanGamesBets] b
JOIN [dbo].[BanSportBooks] sb ON sb.[Id] = b.[SportBookId]
WHERE MONTH(b.[Date]) = @MONTH AND YEAR(b.[Date]) = @YEAR
  AND (@OPTIONALSTORINGCENTER = 0 OR b.[StoringCenterId] = @OPTIONALSTORINGCENTER)
GROUP BY sb.[Name]
ORDER BY sb.[Name]$$,
'MONTH:Integer:Mes;YEAR:Integer:Año;OPTIONALSTORINGCENTER:Integer:Centro de acopio'),

('/Gambling/Apuestas Deportivas/GastosBanca', 'GastosBanca', 'Report', 'Gastos de una banca', false,
$$SELECT a.[Date] AS [Fecha], c.[Detail] AS [Código], d.[Amount] AS [Monto]
FROM [dbo].[AccExpenseDetails] d
JOIN [dbo].[AccAggregateExpenses] a ON a.[Id] = d.[AggregateExpenseId]
JOIN [dbo].[AccExpenseCodes] c ON c.[Id] = d.[ExpenseCodeId]
WHERE d.[Status] <> 0 AND a.[SportBookId] = @SPORTBOOK AND MONTH(a.[Date]) = @MONTH AND YEAR(a.[Date]) = @YEAR
ORDER BY a.[Date], c.[Detail]$$,
'SPORTBOOK:Integer:Banca;MONTH:Integer:Mes;YEAR:Integer:Año'),

('/Gambling/Loteria/VentasLoteria', 'VentasLoteria', 'Report', 'Ventas de lotería por banca', false,
$$SELECT sb.[Name] AS [Banca], COUNT(b.[Id]) AS [Tickets], SUM(b.[TotalAmount]) AS [Vendido],
       COALESCE(SUM(b.[WinnerAmount]), 0) AS [Premios], SUM(b.[TotalCommision]) AS [Comisión]
FROM [dbo].[LotBets] b
JOIN [dbo].[BanSportBooks] sb ON sb.[Id] = b.[SportBookId]
WHERE MONTH(b.[Date]) = @MONTH AND YEAR(b.[Date]) = @YEAR
  AND (@OPTIONALSTORINGCENTER = 0 OR b.[StoringCenterId] = @OPTIONALSTORINGCENTER)
GROUP BY sb.[Name]
ORDER BY sb.[Name]$$,
'MONTH:Integer:Mes;YEAR:Integer:Año;OPTIONALSTORINGCENTER:Integer:Centro de acopio'),

('/Gambling/Loteria/VentasLoteriaDia', 'VentasLoteriaDia', 'Report', 'Tickets de lotería del día', false,
$$SELECT b.[Id] AS [Ticket], sb.[Name] AS [Banca], b.[Time] AS [Hora], b.[TotalAmount] AS [Monto], b.[Status] AS [Estado]
FROM [dbo].[LotBets] b
JOIN [dbo].[BanSportBooks] sb ON sb.[Id] = b.[SportBookId]
WHERE b.[Date] = @date AND (@OPTIONALSPORTBOOK = 0 OR b.[SportBookId] = @OPTIONALSPORTBOOK)
ORDER BY b.[Id]$$,
'date:DateTime:Fecha;OPTIONALSPORTBOOK:Integer:Banca'),

('/Gambling/Máquinas Tragamonedas/LecturasMaquinas', 'LecturasMaquinas', 'Report', 'Lecturas de máquinas del mes', false,
$$SELECT m.[MachineCode] AS [Máquina], sb.[Name] AS [Banca], SUM(d.[CoinsIn]) AS [Monedas entrada], SUM(d.[CoinsOut]) AS [Monedas salida],
       SUM(d.[CoinsIn] - d.[CoinsOut]) * m.[ValueCoins] AS [Ganancia]
FROM [dbo].[AccMachineDetails] d
JOIN [dbo].[AccMachines] m ON m.[Id] = d.[MachineId]
JOIN [dbo].[BanSportBooks] sb ON sb.[Id] = m.[SportBookId]
WHERE d.[Status] <> 0 AND m.[MachineTypeId] = @MACHINETYPE AND MONTH(d.[Date]) = @MONTH AND YEAR(d.[Date]) = @YEAR
GROUP BY m.[MachineCode], sb.[Name], m.[ValueCoins]
ORDER BY m.[MachineCode]$$,
'MACHINETYPE:Integer:Tipo de máquina;MONTH:Integer:Mes;YEAR:Integer:Año'),

('/Gambling/Máquinas Tragamonedas/MaquinasPorBanca', 'MaquinasPorBanca', 'Report', 'Máquinas por banca', false,
$$SELECT sb.[Name] AS [Banca], m.[MachineCode] AS [Máquina], t.[Name] AS [Tipo], m.[ValueCoins] AS [Valor de las monedas]
FROM [dbo].[AccMachines] m
JOIN [dbo].[AccMachineTypes] t ON t.[Id] = m.[MachineTypeId]
JOIN [dbo].[BanSportBooks] sb ON sb.[Id] = m.[SportBookId]
WHERE m.[Status] <> 0 AND (@OPTIONALSPORTBOOK = 0 OR m.[SportBookId] = @OPTIONALSPORTBOOK)
ORDER BY sb.[Name], m.[MachineCode]$$,
'OPTIONALSPORTBOOK:Integer:Banca'),

('/Gambling/Recargas/RecargasVentas', 'RecargasVentas', 'Report', 'Ventas de recargas por producto', false,
$$SELECT p.[Name] AS [Producto], COUNT(r.[Id]) AS [Recargas], SUM(r.[RechargeAmount]) AS [Monto]
FROM [dbo].[Recharges] r
JOIN [dbo].[RechargeProducts] p ON p.[ProductId] = r.[ProductId]
JOIN [dbo].[BanTerminals] t ON t.[Id] = r.[TerminalId]
WHERE MONTH(r.[Date]) = @MONTH AND YEAR(r.[Date]) = @YEAR
  AND (@OPTIONALSTORINGCENTER = 0 OR t.[StoringCenterId] = @OPTIONALSTORINGCENTER)
GROUP BY p.[Name]
ORDER BY p.[Name]$$,
'MONTH:Integer:Mes;YEAR:Integer:Año;OPTIONALSTORINGCENTER:Integer:Centro de acopio'),

('/Gambling/Recargas/BalancesCuentas', 'BalancesCuentas', 'Report', 'Balances de las cuentas de recargas', false,
$$SELECT a.[AccountName] AS [Cuenta], a.[AccountType] AS [Tipo], p.[Name] AS [Producto], a.[Balance] AS [Balance], a.[LastUpdate] AS [Actualizada]
FROM [dbo].[RechargeAccounts] a
JOIN [dbo].[RechargeProducts] p ON p.[ProductId] = a.[ProductId]
WHERE a.[Status] <> 0
ORDER BY a.[AccountType], a.[AccountName], p.[Name]$$,
'');
