// Stand-in for the browser-side extension of ChromeController (own code). It reads the listener's
// port from port.txt beside this file, asks http://127.0.0.1:<port>/ for work with the body "scan"
// and answers each command with "back <result json>": { Id, State (200 or 500), Error, Data }.
const SEP = '|||||', LIST_SEP = '|||[|||]|||';
let current = null;     // id of the tab the commands work on
const history = [];     // tabs that were current before, newest last
const opened = [];      // tabs opened since start, newest last
let proxyAuth = null;
let running = false;

const sleep = ms => new Promise(r => setTimeout(r, ms));
const urlOf = t => t.url || t.pendingUrl || '';
const titleAndUrl = t => t.title + SEP + urlOf(t);

async function post(port, body) {
  const res = await fetch(`http://127.0.0.1:${port}/`, { method: 'POST', body });
  return res.json();
}

async function loop() {
  if (running) return;
  running = true;
  try {
    const port = (await (await fetch(chrome.runtime.getURL('port.txt'))).text()).trim();
    while (true) {
      let cmd;
      try { cmd = await post(port, 'scan'); } catch (e) { await sleep(500); continue; }
      await chrome.runtime.getPlatformInfo(); // an API call keeps the service worker alive
      if (!cmd || !cmd.Id || cmd.Id === '0') { await sleep(100); continue; }
      const answer = { Id: cmd.Id, State: 200 };
      try {
        if (!commands[cmd.Name]) throw new Error('Unknown command ' + cmd.Name);
        const data = await commands[cmd.Name](cmd);
        if (data !== undefined && data !== null) answer.Data = typeof data === 'string' ? data : JSON.stringify(data);
      } catch (e) {
        answer.State = 500;
        answer.Error = String((e && e.message) || e);
      }
      try { await post(port, 'back ' + JSON.stringify(answer)); } catch (e) { }
    }
  } finally {
    running = false;
  }
}

// The current tab; when it is gone, the one current before it, else the active tab.
async function currentTab() {
  while (current !== null) {
    try { return await chrome.tabs.get(current); } catch (e) { current = history.length ? history.pop() : null; }
  }
  const [active] = await chrome.tabs.query({ active: true, lastFocusedWindow: true });
  const tab = active || (await chrome.tabs.query({}))[0];
  current = tab.id;
  return tab;
}

function setCurrent(id) {
  if (current !== null && current !== id) history.push(current);
  current = id;
}

async function activate(tab) {
  await chrome.tabs.update(tab.id, { active: true });
  await chrome.windows.update(tab.windowId, { focused: true });
  return chrome.tabs.get(tab.id);
}

// Runs in the page's own world: evaluates code globally and gives its value as text.
async function runInPage(code) {
  try {
    const v = await (0, eval)(code);
    if (v === undefined || v === null || typeof v === 'string') return { v };
    try { return { v: JSON.stringify(v) }; } catch (e) { return { v: String(v) }; }
  } catch (e) {
    return { e: String(e) };
  }
}

// The first frame's value that is not empty; a frame's error only when no frame gave a value.
async function inPage(target, code) {
  const results = await chrome.scripting.executeScript({ target, world: 'MAIN', func: runInPage, args: [code] });
  const hit = results.find(r => r.result && r.result.v !== undefined && r.result.v !== null);
  if (hit) return hit.result.v;
  const failed = results.find(r => r.result && r.result.e);
  if (failed) throw new Error(failed.result.e);
  return null;
}

function cookieUrl(c) {
  return `http${c.secure ? 's' : ''}://${(c.domain || '').replace(/^\./, '')}${c.path || '/'}`;
}

function callback(fn) {
  return new Promise((resolve, reject) => fn(v => chrome.runtime.lastError ? reject(new Error(chrome.runtime.lastError.message)) : resolve(v)));
}

const commands = {
  async Js(cmd) {
    return inPage({ tabId: (await currentTab()).id, allFrames: !!cmd.AllFrames }, cmd.Js);
  },
  async LoadUrl(cmd) {
    await chrome.tabs.update((await currentTab()).id, { url: cmd.Url });
  },
  async CreateTab(cmd) {
    const tab = await chrome.tabs.create({ url: cmd.Url, active: true });
    setCurrent(tab.id);
  },
  async GetTabUrls() {
    return (await chrome.tabs.query({})).map(urlOf).join(LIST_SEP);
  },
  async ResetTabUrls(cmd) {
    const urls = cmd.Urls || [];
    const tabs = await chrome.tabs.query({});
    for (let i = 0; i < urls.length; i++) {
      if (i >= tabs.length) await chrome.tabs.create({ url: urls[i], active: false });
      else if (urlOf(tabs[i]) !== urls[i]) await chrome.tabs.update(tabs[i].id, { url: urls[i] });
    }
    if (tabs.length > urls.length) await chrome.tabs.remove(tabs.slice(urls.length).map(t => t.id));
    return urls.length;
  },
  async SetTab(cmd) {
    const tabs = await chrome.tabs.query({});
    const tab = tabs.find(t => urlOf(t).startsWith(cmd.Url)) || tabs.find(t => urlOf(t).includes(cmd.Url));
    if (!tab) throw new Error('No tab has the url ' + cmd.Url);
    setCurrent(tab.id);
    return titleAndUrl(await activate(tab));
  },
  async SetLastCurrentTab() {
    current = history.length ? history.pop() : null;
    return titleAndUrl(await activate(await currentTab()));
  },
  async CloseTab(cmd) {
    const match = t => urlOf(t).startsWith(cmd.Url);
    const close = (await chrome.tabs.query({})).filter(t => cmd.CloseOhter ? !match(t) : match(t));
    if (close.length) await chrome.tabs.remove(close.map(t => t.id));
    return close.map(t => t.title).join(SEP) + LIST_SEP + close.map(urlOf).join(SEP);
  },
  async CloseEmptyTabs() {
    const tabs = await chrome.tabs.query({});
    const empty = tabs.filter(t => ['', 'about:blank', 'chrome://newtab/', 'chrome://new-tab-page/'].includes(urlOf(t)));
    if (empty.length === tabs.length) empty.shift(); // the last tab keeps the browser open
    if (empty.length) await chrome.tabs.remove(empty.map(t => t.id));
    return empty.length;
  },
  async CloseLastOpenTab() {
    while (opened.length) {
      const id = opened.pop();
      let tab;
      try { tab = await chrome.tabs.get(id); } catch (e) { continue; }
      await chrome.tabs.remove(id);
      return titleAndUrl(tab);
    }
    throw new Error('No opened tab to close');
  },
  async SetCookie(cmd) {
    const parsed = JSON.parse(cmd.Cookies);
    const list = Array.isArray(parsed) ? parsed : [parsed];
    for (const c of list) {
      const details = { url: c.url || cookieUrl(c) };
      for (const k of ['name', 'value', 'path', 'secure', 'httpOnly', 'sameSite', 'expirationDate', 'storeId']) if (c[k] !== undefined) details[k] = c[k];
      if (c.domain && !c.hostOnly) details.domain = c.domain;
      if (!await chrome.cookies.set(details)) throw new Error('Cookie not set: ' + c.name);
    }
    return list.length;
  },
  async GetCookie(cmd) {
    return chrome.cookies.getAll({ url: cmd.Url });
  },
  async GetAllCookie() {
    return chrome.cookies.getAll({});
  },
  async ClearCookie() {
    const all = await chrome.cookies.getAll({});
    for (const c of all) await chrome.cookies.remove({ url: cookieUrl(c), name: c.name, storeId: c.storeId });
    return all.length;
  },
  async GetImage() {
    const tab = await activate(await currentTab());
    return chrome.tabs.captureVisibleTab(tab.windowId, { format: 'png' });
  },
  async SetStorage(cmd) {
    const code = cmd.TheKey == null
      ? `{const o=${cmd.TheValue}; for (const k in o) localStorage.setItem(k, o[k]);}`
      : `localStorage.setItem(${JSON.stringify(cmd.TheKey)}, ${JSON.stringify(cmd.TheValue)})`;
    await inPage({ tabId: (await currentTab()).id }, code);
  },
  async GetStorage(cmd) {
    return inPage({ tabId: (await currentTab()).id },
      cmd.TheKey == null ? 'JSON.stringify(Object.assign({}, localStorage))' : `localStorage.getItem(${JSON.stringify(cmd.TheKey)})`);
  },
  async GetAllFrames() {
    const frames = await chrome.webNavigation.getAllFrames({ tabId: (await currentTab()).id });
    return frames.map(f => ({ frameId: f.frameId, parentFrameId: f.parentFrameId, url: f.url }));
  },
  async ExcuteJS(cmd) {
    return inPage({ tabId: (await currentTab()).id, frameIds: [cmd.frameId || 0] }, `(function(){${cmd.script}\n})()`);
  },
  async ExcuteJSFront(cmd) {
    const [tab] = await chrome.tabs.query({ active: true, lastFocusedWindow: true });
    return inPage({ tabId: (tab || await currentTab()).id, frameIds: [cmd.frameId || 0] }, `(function(){${cmd.script}\n})()`);
  },
  async SetContentSettings(cmd) {
    const key = Object.keys(chrome.contentSettings).find(k => k.toLowerCase() === cmd.type);
    if (!key) throw new Error('Unknown content setting ' + cmd.type);
    await callback(done => chrome.contentSettings[key].set({ primaryPattern: '<all_urls>', setting: cmd.value }, done));
  },
  async SetProxy(cmd) {
    proxyAuth = cmd.username ? { username: cmd.username, password: cmd.password || '' } : null;
    const value = cmd.host
      ? { mode: 'fixed_servers', rules: { singleProxy: { scheme: cmd.scheme || 'http', host: cmd.host, port: cmd.port } } }
      : { mode: 'direct' };
    await callback(done => chrome.proxy.settings.set({ value, scope: 'regular' }, done));
  }
};

chrome.tabs.onCreated.addListener(tab => opened.push(tab.id));
chrome.webRequest.onAuthRequired.addListener(
  details => (details.isProxy && proxyAuth ? { authCredentials: proxyAuth } : {}),
  { urls: ['<all_urls>'] }, ['blocking']);
chrome.alarms.create('poll', { periodInMinutes: 0.5 });
chrome.alarms.onAlarm.addListener(loop);
loop();
