// Stand-in for the Auto Ducking server, a separate program not rebuilt here.
const e = process.env;
console.log(`edition=${e.ZENVENIX_EDITION} browser=${e.AUTO_OPEN_BROWSER} dir=${process.cwd()}`);
