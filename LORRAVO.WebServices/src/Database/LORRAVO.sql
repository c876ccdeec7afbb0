-- Base de datos de LORRAVO (SQLite): tablas, vistas y datos iniciales.
-- El arranque la crea con este fichero cuando no existe (README.md).
PRAGMA foreign_keys = ON;

CREATE TABLE Usuario (
    IdUsuario INTEGER PRIMARY KEY AUTOINCREMENT,
    Login nvarchar(50) NOT NULL UNIQUE,
    Password nvarchar(50) NOT NULL,
    FechaAlta datetime NOT NULL,
    UAlta int NOT NULL,
    FechaBaja datetime NULL,
    UBaja int NULL,
    Nombre nvarchar(100) NULL,
    Apellidos nvarchar(100) NULL,
    Tipo int NOT NULL,
    SubscriptionURI nvarchar(500) NULL
);

CREATE TABLE Cliente (
    IdCliente INTEGER PRIMARY KEY AUTOINCREMENT,
    Nombre nvarchar(100) NOT NULL,
    Apellidos nvarchar(100) NULL,
    Telefono nvarchar(20) NULL,
    FechaAlta datetime NOT NULL,
    UAlta int NOT NULL,
    FechaBaja datetime NULL,
    UBaja int NULL
);

CREATE TABLE Provincia (
    IdProvincia INTEGER PRIMARY KEY AUTOINCREMENT,
    Nombre nvarchar(50) NOT NULL
);

CREATE TABLE Propiedad (
    IdPropiedad INTEGER PRIMARY KEY AUTOINCREMENT,
    IdCliente int NOT NULL REFERENCES Cliente (IdCliente),
    Calle nvarchar(100) NULL,
    Numero int NULL,
    Piso int NULL,
    Letra nvarchar(5) NULL,
    CP nvarchar(5) NULL,
    Localidad nvarchar(100) NULL,
    FechaAlta datetime NOT NULL,
    UAlta int NOT NULL,
    FechaBaja datetime NULL,
    UBaja int NULL,
    IdProvincia int NOT NULL REFERENCES Provincia (IdProvincia)
);

CREATE TABLE Poliza (
    IdPoliza INTEGER PRIMARY KEY AUTOINCREMENT,
    IdPropiedad int NOT NULL REFERENCES Propiedad (IdPropiedad),
    NPoliza nvarchar(20) NOT NULL,
    FechaRenovacion datetime NOT NULL,
    FechaAlta datetime NOT NULL,
    UAlta int NOT NULL,
    FechaBaja datetime NULL,
    UBaja int NULL
);

CREATE TABLE EstadoOrden (
    IdEstado INTEGER PRIMARY KEY,
    Nombre nvarchar(50) NOT NULL
);

CREATE TABLE TipoSiniestro (
    IdTipoSiniestro INTEGER PRIMARY KEY AUTOINCREMENT,
    Nombre nvarchar(50) NOT NULL
);

CREATE TABLE OrdenTrabajo (
    IdOrdenTrabajo INTEGER PRIMARY KEY AUTOINCREMENT,
    IdPoliza int NOT NULL REFERENCES Poliza (IdPoliza),
    IdGestor int NOT NULL REFERENCES Usuario (IdUsuario),
    IdPerito int NULL REFERENCES Usuario (IdUsuario),
    IdEstado int NOT NULL REFERENCES EstadoOrden (IdEstado),
    IdTipoSiniestro int NOT NULL REFERENCES TipoSiniestro (IdTipoSiniestro),
    FechaSiniestro datetime NOT NULL,
    FechaValoracion datetime NULL,
    Aceptada tinyint NOT NULL DEFAULT 0,
    Descripcion nvarchar(1000) NULL
);

CREATE TABLE Foto (
    IdFoto INTEGER PRIMARY KEY AUTOINCREMENT,
    IdOrdenTrabajo int NOT NULL REFERENCES OrdenTrabajo (IdOrdenTrabajo) ON DELETE CASCADE,
    Ruta nvarchar(260) NOT NULL
);

CREATE VIEW vOrdenTrabajo AS
SELECT o.IdOrdenTrabajo, o.FechaSiniestro, o.FechaValoracion, o.Aceptada, o.Descripcion, o.IdEstado, o.IdGestor,
       o.IdPerito, o.IdPoliza, o.IdTipoSiniestro,
       c.Nombre || ' ' || ifnull(c.Apellidos, '') AS NombreCliente,
       ifnull(p.Calle, '') || ' ' || ifnull(p.Numero, '') || ', ' || ifnull(p.Localidad, '') AS DescPropiedad,
       po.NPoliza, c.IdCliente,
       pe.Nombre || ' ' || ifnull(pe.Apellidos, '') AS NombrePerito,
       e.Nombre AS NombreEstado, t.Nombre AS TipoSiniestro,
       (SELECT count(*) FROM Foto f WHERE f.IdOrdenTrabajo = o.IdOrdenTrabajo) AS NumFotos
FROM OrdenTrabajo o
JOIN Poliza po ON po.IdPoliza = o.IdPoliza
JOIN Propiedad p ON p.IdPropiedad = po.IdPropiedad
JOIN Cliente c ON c.IdCliente = p.IdCliente
JOIN EstadoOrden e ON e.IdEstado = o.IdEstado
JOIN TipoSiniestro t ON t.IdTipoSiniestro = o.IdTipoSiniestro
LEFT JOIN Usuario pe ON pe.IdUsuario = o.IdPerito;

CREATE VIEW vPropiedadPoliza AS
SELECT po.IdPoliza, po.IdPropiedad, p.IdCliente, po.NPoliza,
       ifnull(p.Calle, '') || ' ' || ifnull(p.Numero, '') || ', ' || ifnull(p.Localidad, '') AS DescPropiedad,
       po.FechaRenovacion, po.FechaAlta, po.UAlta, po.FechaBaja, po.UBaja
FROM Poliza po
JOIN Propiedad p ON p.IdPropiedad = po.IdPropiedad;

CREATE VIEW OrdenTrabajoPhone AS
SELECT o.IdOrdenTrabajo, o.IdPerito, po.NPoliza, o.FechaSiniestro, o.FechaValoracion, o.Aceptada, o.Descripcion,
       t.Nombre AS TipoSiniestro,
       c.Nombre || ' ' || ifnull(c.Apellidos, '') AS Cliente,
       ifnull(p.Calle, '') || ' ' || ifnull(p.Numero, '') || ' ' || ifnull(p.Piso, '') || ifnull(p.Letra, '') || ', '
           || ifnull(p.CP, '') || ' ' || ifnull(p.Localidad, '') AS Direccion,
       o.IdEstado
FROM OrdenTrabajo o
JOIN Poliza po ON po.IdPoliza = o.IdPoliza
JOIN Propiedad p ON p.IdPropiedad = po.IdPropiedad
JOIN Cliente c ON c.IdCliente = p.IdCliente
JOIN TipoSiniestro t ON t.IdTipoSiniestro = o.IdTipoSiniestro;

CREATE VIEW PeritoPhone AS
SELECT IdUsuario AS IdPerito, Nombre, Apellidos, Login, Password
FROM Usuario
WHERE Tipo = 2 AND FechaBaja IS NULL;

CREATE VIEW vRatioSiniestralidad AS
SELECT c.IdCliente, c.Nombre || ' ' || ifnull(c.Apellidos, '') AS NombreCliente,
       CAST(strftime('%Y', o.FechaSiniestro) AS int) AS Anno, count(*) AS Ratio
FROM OrdenTrabajo o
JOIN Poliza po ON po.IdPoliza = o.IdPoliza
JOIN Propiedad p ON p.IdPropiedad = po.IdPropiedad
JOIN Cliente c ON c.IdCliente = p.IdCliente
GROUP BY c.IdCliente, Anno;

CREATE VIEW vRatioProductividad AS
SELECT pe.IdUsuario AS IdPerito, pe.Nombre || ' ' || ifnull(pe.Apellidos, '') AS NombrePerito,
       CAST(strftime('%Y', o.FechaValoracion) AS int) AS Anno, count(*) AS Ratio
FROM OrdenTrabajo o
JOIN Usuario pe ON pe.IdUsuario = o.IdPerito
WHERE o.IdEstado = 4
GROUP BY pe.IdUsuario, Anno;

INSERT INTO EstadoOrden (IdEstado, Nombre) VALUES (1, 'Registrada'), (2, 'Asignada'), (3, 'Descargada'), (4, 'Cerrada');
INSERT INTO TipoSiniestro (Nombre) VALUES ('Incendio'), ('Inundación'), ('Robo'), ('Rotura de cristales');
INSERT INTO Provincia (Nombre) VALUES ('Barcelona'), ('Madrid'), ('Sevilla'), ('Valencia'), ('Zaragoza');
INSERT INTO Usuario (Login, Password, FechaAlta, UAlta, Nombre, Apellidos, Tipo)
VALUES ('gestor', 'gestor', '2026-01-01 00:00:00', 1, 'Gestor', 'Inicial', 1);
